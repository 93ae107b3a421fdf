using UnityEngine;

public class StageManager : MonoBehaviour
{
    public static StageManager instance;
    public bool challenge;      //도전 중

    void Awake()
    {
        instance = this;
    }
}
