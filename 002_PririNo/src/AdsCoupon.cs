using UnityEngine;

public class AdsCoupon : MonoBehaviour
{
    public static AdsCoupon Instance;

    void Awake()
    {
        Instance = this;
    }

    //쿠폰 광고 보기: 광고 모듈이 없는 빌드라 광고는 곧바로 끝까지 본 것으로 처리된다
    public void Ads()
    {
        Debug.Log("쿠폰 광고 시청 완료");
        AdsWatched();
    }

    //광고를 다 보면 쿠폰 보상 단계로
    void AdsWatched()
    {
        OptionManager.instance.isAdsCoupon = true;
        OptionManager.instance.CuponRward();
    }
}
