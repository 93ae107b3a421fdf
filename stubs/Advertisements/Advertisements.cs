// Stands in for UnityEngine.Advertisements (the ads package): there is no ad network here, so a shown
// ad is printed and reported as watched to the end at once.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Show(string placementId, Action<bool> onFinished)
        {
            Debug.Log("Advertisement.Show: " + placementId);
            onFinished(true);
        }
    }
}
