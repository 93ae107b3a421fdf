using UnityEngine;

public class AdsCondition : MonoBehaviour
{
    public static AdsCondition instance;

    // 광고 버프 3 종 (자동, 능력치, 골드/경험치) 의 필요 시간(초)
    public int[] AdsNeedValues = new int[] { 360, 360, 360 };

    void Awake()
    {
        instance = this;
    }
}
