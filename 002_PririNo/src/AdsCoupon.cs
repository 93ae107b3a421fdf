using UnityEngine;

public class AdsCoupon : MonoBehaviour
{
    public static AdsCoupon Instance;

    void Awake()
    {
        Instance = this;
    }

    //쿠폰 광고 보기: 광고 모듈이 없는 빌드라 광고는 곧바로 끝까지 본 것으로 처리되고 쿠폰 보상 단계로
    public void Ads()
    {
        Debug.Log("쿠폰 광고 시청 완료");
        OptionManager.instance.isAdsCoupon = true;
        OptionManager.instance.CuponRward();
    }
}
