using UnityEngine;
using Unity.Services.Authentication;
using System;
using Unity.Services.Core;
using Unity.Services.Core.Environments;

namespace Samples.Purchasing.Core.InitializeGamingServices
{
    /// <summary>
    /// Sample script to demonstrate how to set up Unity gaming services.
    /// </summary>
    /// <remarks>
    /// In addition to the documentation in this script, see documentation about how to set up Unity gaming
    /// services with IAP at https://docs.unity.com/ugs/en-us/manual/overview/manual/iap-integrate-catalog-unity .
    /// </remarks>
    public class InitializeGamingServices : MonoBehaviour
    {
        const string k_Environment = "production";

        /// <summary>
        /// Starts initialisation in Awake, before any Start runs.
        /// </summary>
        void Awake()
        {
            Initialize(OnSuccess, OnError);
        }

        void Initialize(Action onSuccess, Action<string> onError)
        {
            // Read before the try, so a missing "Canvas/Panel" or component throws here, outside
            // the catch clauses. This name, not k_Environment, selects the environment.
            var serviceProfileName = GameObject.Find("Canvas/Panel").GetComponent<DailyRewardPanel>().serviceProfileName;
            try
            {
                // ContinueWith without a scheduler does not return to Unity's main thread, so the
                // callbacks should not touch Unity objects.
                UnityServices.InitializeAsync(new InitializationOptions()
                    .SetEnvironmentName(serviceProfileName))
                    .ContinueWith((task) =>
                    {
                        // Failures inside the async work arrive here; the catch clauses only see
                        // exceptions thrown synchronously by InitializeAsync.
                        if (task.IsFaulted)
                            onError?.Invoke($"Failed to Initialize Unity Gaming Services with the following error: {task.Exception.GetBaseException().Message}");
                        else
                            onSuccess();
                    });
            }
            catch (Exception e) when (e is InvalidProjectConfigurationException || e is System.Net.Http.HttpRequestException)
            {
                onError?.Invoke($"Failed to Initialize Unity Gaming Services with the following error: {e.Message}");
            }
            catch
            {
                // Unity Runtime expected errors, e.g issues with App Bundle Id.
                onError?.Invoke($"Cannot sign in to the selected Environment. Sign in to Unity and verify the current project has a Bundle Id matching the Signing Identity. If not, perform an automatic project setup.");
            }
        }

        void OnSuccess()
        {
        }

        /// <summary>
        /// Only reports the failure; nothing retries initialisation.
        /// </summary>
        void OnError(string message)
        {
            Debug.LogError(message);
        }

        // Start is called before the first frame update
        void Start()
        {
        }
    }
}
