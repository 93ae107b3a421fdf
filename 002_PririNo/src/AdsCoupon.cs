/*
 * Shows the coupon ad; only when the callback reports it watched does it set OptionManager's
 * coupon flag and then call CuponRward.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdsCoupon : MonoBehaviour
{
    public static AdsCoupon Instance;

    void Awake()
    {
        Instance = this;
    }

    //쿠폰 광고 보기: 끝까지 보면 쿠폰 보상 단계로
    public void Ads()
    {
        Advertisement.Show("coupon", watched =>
        {
            if (watched)
            {
                Debug.Log("쿠폰 광고 시청 완료");
                OptionManager.instance.isAdsCoupon = true;
                OptionManager.instance.CuponRward();
            }
        });
    }
}
