/*
 * Contract for an ad provider: it is set up with user consent, a separate CCPA consent and
 * per-platform settings. It then reports whether rewarded videos, interstitials and banners are
 * available, shows them, and reports results through Unity event callbacks. Banner usage can be
 * queried and reset, and consent can be changed later.
 */
using System.Collections.Generic;
using UnityEngine.Events;

namespace PririNo
{
    [Il2CppDummyDll.Token(Token="0x200005E")]
    public interface ICustomAds
    {
        [Il2CppDummyDll.Token(Token="0x600049A")]
        void InitializeAds(UserConsent consent, UserConsent ccpaConsent, List<PlatformSettings> platformSettings);
        [Il2CppDummyDll.Token(Token="0x600049B")]
        bool IsRewardVideoAvailable();
        /// <summary>
        /// The callback's bool carries the outcome of the video.
        /// </summary>
        [Il2CppDummyDll.Token(Token="0x600049C")]
        void ShowRewardVideo(UnityAction<bool> CompleteMethod);
        /// <summary>
        /// Same as the other overload, but the callback also gets a string next to the bool.
        /// </summary>
        [Il2CppDummyDll.Token(Token="0x600049D")]
        void ShowRewardVideo(UnityAction<bool, string> CompleteMethod);
        [Il2CppDummyDll.Token(Token="0x600049E")]
        bool IsInterstitialAvailable();
        [Il2CppDummyDll.Token(Token="0x600049F")]
        void ShowInterstitial(UnityAction InterstitialClosed);
        [Il2CppDummyDll.Token(Token="0x60004A0")]
        void ShowInterstitial(UnityAction<string> InterstitialClosed);
        [Il2CppDummyDll.Token(Token="0x60004A1")]
        bool IsBannerAvailable();
        /// <summary>
        /// DisplayResult echoes the requested position and type with the success flag, so one
        /// handler can tell requests apart.
        /// </summary>
        [Il2CppDummyDll.Token(Token="0x60004A2")]
        void ShowBanner(BannerPosition position, BannerType bannerType, UnityAction<bool, BannerPosition, BannerType> DisplayResult);
        [Il2CppDummyDll.Token(Token="0x60004A3")]
        void HideBanner();
        [Il2CppDummyDll.Token(Token="0x60004A4")]
        bool BannerAlreadyUsed();
        [Il2CppDummyDll.Token(Token="0x60004A5")]
        void ResetBannerUsage();
        [Il2CppDummyDll.Token(Token="0x60004A6")]
        void UpdateConsent(UserConsent consent, UserConsent ccpaConsent);
    }
}
