using UnityEngine;

public class DumbbellPowerManager : MonoBehaviour
{
    public static DumbbellPowerManager instance;
    public bool DumbbellOnOff;  //덤벨 모드 중
    public int DumbbellTry;     //덤벨 시도 단계 (2: 도전)

    void Awake()
    {
        // A later Awake replaces instance; the newest object is used.
        instance = this;
    }
}
