using UnityEngine;

public class BossStageManager : MonoBehaviour
{
    public static BossStageManager instance;
    public bool isBossStage;    //보스 스테이지 중
    public int maxStage;        //도달한 최고 스테이지

    void Awake()
    {
        // A later Awake replaces instance with that object.
        instance = this;
    }
}
