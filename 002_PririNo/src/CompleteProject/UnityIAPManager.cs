using System;
using Unity.Services.Core.Environments;
using UnityEngine;
using UnityEngine.Purchasing;

namespace CompleteProject
{
        /// <summary>
        /// Unity IAP listener. It registers the catalogue, starts purchases, and credits coins and
        /// keys in ProcessPurchase.
        /// </summary>
        public class UnityIAPManager : MonoBehaviour, IStoreListener
    {
        /// <summary>
        /// Static, so the references outlive this component; Start on a later instance skips
        /// initialising once they are set.
        /// </summary>
        private static IStoreController m_StoreController;          // The Unity Purchasing system.
        private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

        //You can add more products if you need
        private static string kProductIDConsumablePackage01 = "consumable_package_01";
        /// <summary>
        /// General ids. BuyProductID and the comparisons in ProcessPurchase use these exact
        /// strings, so renaming one here changes both.
        /// </summary>
        private static string kProductIDConsumablePackage02 = "consumable_package_02";
        private static string kProductIDConsumablePackage03 = "consumable_package_03";
        private static string kProductIDConsumablePackage04 = "consumable_package_04";
        private static string kProductIDConsumableGem100 = "consumable_gem_100";
        private static string kProductIDConsumableGem500 = "consumable_gem_500";
        private static string kProductIDConsumableGem1000 = "consumable_gem_1000";
        private static string kProductIDConsumableGem5000 = "consumable_gem_5000";
        private static string kProductIDConsumableGem10000 = "consumable_gem_10000";
        private static string kProductIDSubscription = "subscription";

        // Apple App Store-specific product identifier for the subscription product.
        private static string kProductNameAppleConsumable =      "com.examplestudio.cozycafecookinggame.consumable";
        private static string kProductNameAppleNonConsumable =   "com.examplestudio.cozycafecookinggame.nonconsumable";
        private static string kProductNameAppleSubscription =    "subscription"; 

        // Google Play Store-specific product identifier for the subscription product.
        private static string kProductNameGooglePlayConsumablePackage01 =    "consumable_package_01"; 
        /// <summary>
        /// The Google Play ids are the same strings as the general ids above.
        /// </summary>
        private static string kProductNameGooglePlayConsumablePackage02 =    "consumable_package_02"; 
        private static string kProductNameGooglePlayConsumablePackage03 =    "consumable_package_03"; 
        private static string kProductNameGooglePlayConsumablePackage04 =    "consumable_package_04";
        private static string kProductNameGooglePlayConsumableGem100 =    "consumable_gem_100";
        private static string kProductNameGooglePlayConsumableGem500 =    "consumable_gem_500"; 
        private static string kProductNameGooglePlayConsumableGem1000 =    "consumable_gem_1000";
        private static string kProductNameGooglePlayConsumableGem5000 =    "consumable_gem_5000";
        private static string kProductNameGooglePlayConsumableGem10000 =    "consumable_gem_10000";
        private static string kProductNameGooglePlaySubscription =    "subscription";

        /// <summary>
        /// Singleton handle set in Awake; Start reads errorLog through it.
        /// </summary>
        public static UnityIAPManager iapManager;
        public string errorLog;


        private void Awake()
        {
            iapManager = this;
        }



            // Start is called before the first frame update
            void Start()
            {
                // If we haven't set up the Unity Purchasing reference
                if (m_StoreController == null)
                {
                    // Begin to configure our connection to Purchasing
                    InitializePurchasing();

                // The label is looked up twice. The second Find succeeds because the object is
                // hidden only by the next line; after that, Find by this name returns null.
                GameObject.Find("Text - errorLog").GetComponent<TMPro.TextMeshProUGUI>().text = iapManager.errorLog;
                GameObject.Find("Text - errorLog").SetActive(false);

            }
            }

            /// <summary>
            /// Returns early once initialised. Initialisation is asynchronous, so until
            /// OnInitialized runs, a second call registers the catalogue again.
            /// </summary>
            public void InitializePurchasing()
            {
                // If we have already connected to Purchasing ...
                if (IsInitialized())
            {
                    // ... we are done here.
                    return;
                }

                //Adjust to your need ... to add more products
                var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

                 // On the App Store every consumable below uses the one shared Apple id; only the
                 // Google Play ids differ per product.
                 builder.AddProduct(kProductIDConsumablePackage01, ProductType.Consumable, new IDs()
            {
                { kProductNameAppleConsumable, AppleAppStore.Name },
                { kProductNameGooglePlayConsumablePackage01, GooglePlay.Name },
            });

                builder.AddProduct(kProductIDConsumablePackage02, ProductType.Consumable, new IDs()
            {
                { kProductNameAppleConsumable, AppleAppStore.Name },
                { kProductNameGooglePlayConsumablePackage02, GooglePlay.Name },
            });

                builder.AddProduct(kProductIDConsumablePackage03, ProductType.Consumable, new IDs()
            {
                { kProductNameAppleConsumable, AppleAppStore.Name },
                { kProductNameGooglePlayConsumablePackage03, GooglePlay.Name },
            });

                builder.AddProduct(kProductIDConsumablePackage04, ProductType.Consumable, new IDs()
            {
                { kProductNameAppleConsumable, AppleAppStore.Name },
                { kProductNameGooglePlayConsumablePackage04, GooglePlay.Name },
            });
            builder.AddProduct(kProductIDConsumableGem100, ProductType.Consumable, new IDs()
            {
                { kProductNameAppleConsumable, AppleAppStore.Name },
                { kProductNameGooglePlayConsumableGem100, GooglePlay.Name },
            });

            builder.AddProduct(kProductIDConsumableGem500, ProductType.Consumable, new IDs()
            {
                { kProductNameAppleConsumable, AppleAppStore.Name },
                { kProductNameGooglePlayConsumableGem500, GooglePlay.Name },
            });

            builder.AddProduct(kProductIDConsumableGem1000, ProductType.Consumable, new IDs()
            {
                { kProductNameAppleConsumable, AppleAppStore.Name },
                { kProductNameGooglePlayConsumableGem1000, GooglePlay.Name },
            });

            builder.AddProduct(kProductIDConsumableGem5000, ProductType.Consumable, new IDs()
            {
                { kProductNameAppleConsumable, AppleAppStore.Name },
                { kProductNameGooglePlayConsumableGem5000, GooglePlay.Name },
            });

            builder.AddProduct(kProductIDConsumableGem10000, ProductType.Consumable, new IDs()
            {
                { kProductNameAppleConsumable, AppleAppStore.Name },
                { kProductNameGooglePlayConsumableGem10000, GooglePlay.Name },
            });



            // The only non-consumable entry. ProcessPurchase grants nothing for it.
            builder.AddProduct(kProductIDSubscription, ProductType.Subscription, new IDs()
            {
                { kProductNameAppleSubscription, AppleAppStore.Name },
                { kProductNameGooglePlaySubscription, GooglePlay.Name },
            });

                // Completes later in OnInitialized or OnInitializeFailed; Buy calls made before
                // then only log.
                UnityPurchasing.Initialize(this, builder);
            }


            /// <summary>
            /// Both references are assigned together in OnInitialized, so checking both is the same
            /// as checking that callback ran.
            /// </summary>
            private bool IsInitialized()
            {
                // Only say we are initialized if both the Purchasing references are set.
                return m_StoreController != null && m_StoreExtensionProvider != null;
            }


            /// <summary>
            /// Buys the same product as BuyConsumablePackage01.
            /// </summary>
            public void BuyConsumablePackage()
            {
                // Buy the consumable product using its general identifier. Expect a response either 
                // through ProcessPurchase or OnPurchaseFailed asynchronously.
                // Notice how we use the general product identifier in spite of this ID being mapped to
                // custom store-specific identifiers above.
                BuyProductID(UnityIAPManager.kProductIDConsumablePackage01);
            }
            public void BuyConsumablePackage01()
            {
                // Buy the consumable product using its general identifier. Expect a response either 
                // through ProcessPurchase or OnPurchaseFailed asynchronously.
                // Notice how we use the general product identifier in spite of this ID being mapped to
                // custom store-specific identifiers above.
                BuyProductID(UnityIAPManager.kProductIDConsumablePackage01);
            }

            public void BuyConsumablePackage02()
            {
                // Buy the consumable product using its general identifier. Expect a response either 
                // through ProcessPurchase or OnPurchaseFailed asynchronously.
                // Notice how we use the general product identifier in spite of this ID being mapped to
                // custom store-specific identifiers above.
                BuyProductID(UnityIAPManager.kProductIDConsumablePackage02);
            }

            public void BuyConsumablePackage03()
            {
                // Buy the consumable product using its general identifier. Expect a response either 
                // through ProcessPurchase or OnPurchaseFailed asynchronously.
                // Notice how we use the general product identifier in spite of this ID being mapped to
                // custom store-specific identifiers above.
                BuyProductID(UnityIAPManager.kProductIDConsumablePackage03);
            }

            public void BuyConsumablePackage04()
            {
                // Buy the consumable product using its general identifier. Expect a response either 
                // through ProcessPurchase or OnPurchaseFailed asynchronously.
                // Notice how we use the general product identifier in spite of this ID being mapped to
                // custom store-specific identifiers above.
                BuyProductID(UnityIAPManager.kProductIDConsumablePackage04);
            }

            /// <summary>
            /// Although these are named gems, ProcessPurchase adds each amount to the "keys" pref.
            /// </summary>
            public void BuyConsumableGem100()
            {
                BuyProductID(UnityIAPManager.kProductIDConsumableGem100);
            }

            public void BuyConsumableGem500()
            {
                BuyProductID(UnityIAPManager.kProductIDConsumableGem500);
            }

            public void BuyConsumableGem1000()
            {
                BuyProductID(UnityIAPManager.kProductIDConsumableGem1000);
            }

            public void BuyConsumableGem5000()
            {
                BuyProductID(UnityIAPManager.kProductIDConsumableGem5000);
            }

            public void BuyConsumableGem10000()
            {
                BuyProductID(UnityIAPManager.kProductIDConsumableGem10000);
            }



            public void BuySubscription()
            {
                BuyProductID(UnityIAPManager.kProductIDSubscription);
            }

            /// <summary>
            /// Gives the caller no result. Failures are only logged, and success shows up later in
            /// ProcessPurchase or OnPurchaseFailed.
            /// </summary>
            private void BuyProductID(string productId)
            {
                // If Purchasing has been initialized ...
                if (IsInitialized())
                {
                    // ... look up the Product reference with the general product identifier and the Purchasing 
                    // system's products collection.
                    Product product = m_StoreController.products.WithID(productId);

                    // If the look up found a product for this device's store and that product is ready to be sold ... 
                    if (product != null && product.availableToPurchase)
                    {
                        // Passes only when the id is in the catalogue and the current store offers
                        // it.
                        Debug.Log(string.Format("Purchasing product asynchronously: '{0}'", product.definition.id));
                        // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed 
                        // asynchronously.
                        m_StoreController.InitiatePurchase(product);
                    }
                    // Otherwise ...
                    else
                    {
                        // ... report the product look-up failure situation  
                        Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                    }
                }
                // Otherwise ...
                else
                {
                    // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or 
                    // retrying initiailization.
                    Debug.Log("BuyProductID FAIL. Not initialized.");
                }
            }

            // Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. 
            // Apple currently requires explicit purchase restoration for IAP, conditionally displaying a password prompt.
            public void RestorePurchases()
            {
                // If Purchasing has not yet been set up ...
                if (!IsInitialized())
                {
                    // ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
                    Debug.Log("RestorePurchases FAIL. Not initialized.");
                    // Stops before touching the Apple extension, which is unset until
                    // initialisation finishes.
                    return;
                }

                // If we are running on an Apple device ... 
                if (Application.platform == RuntimePlatform.IPhonePlayer ||
                    Application.platform == RuntimePlatform.OSXPlayer)
                {
                    // ... begin restoring purchases
                    Debug.Log("RestorePurchases started ...");

                    // Fetch the Apple store-specific subsystem.
                    var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
                    // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
                    // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
                    apple.RestoreTransactions((result) =>
                    {
                        // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                        // no purchases are available to be restored.
                        DailyRewardPanel.IsSucceedRewards = true;
                        // These flags are set and the buy buttons hidden whether result is true or
                        // false.
                        DailyRewardPanel.rewardCompleteCheck = true;
                    // Runs inside the restore callback, after RestoreTransactions answers rather
                    // than when it is called.
                    UIManager.instance.buyKeyFunc.SetActive(false);
                    UIManager.instance.buyChestsFunc.SetActive(false);
                        Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
                    });
                }
                // Otherwise ...
                else
                {
                    // We are not running on an Apple device. No work is necessary to restore purchases.
                    Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
                }
            }


            //
            // --- IStoreListener
            //

            public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
            {
                // Purchasing has succeeded initializing. Collect our Purchasing references.
            Debug.Log("OnInitialized: PASS");
                // Overall Purchasing system, configured with products for this application.
                m_StoreController = controller;
                // Store specific subsystem, for accessing device-specific store features.
                m_StoreExtensionProvider = extensions;
            }


            /// <summary>
            /// The store references stay null, so every later Buy or Restore call only logs "Not
            /// initialized".
            /// </summary>
            public void OnInitializeFailed(InitializationFailureReason error)
            {
                // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
                Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
            }


            /// <summary>
            /// Unity IAP may call this for pending or restored transactions too, not only after
            /// BuyProductID. Returning Complete closes the transaction, so the credit below is the
            /// only grant for it.
            /// </summary>
            public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
            {
                // Each branch saves the new total first and updates labels afterwards, so a label
                // error does not undo the credit.
                Debug.Log("ProcessPurchase: PASS");
            // Compare the product identifier of the purchased product with the identifier defined in Unity Editor.
            if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumablePackage01, StringComparison.Ordinal))
                {
                        // GetInt returns 0 for a missing key. Int addition is unchecked by
                        // default, so a total past int.MaxValue wraps to a negative value.
                        PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 10000);
                        try
                        {
                            // When "Text - goldText (1)" is absent, Find returns null and
                            // GetComponent throws; the catch then tries the plain name. If that
                            // lookup also fails, the exception leaves this method before it
                            // returns.
                            GameObject.Find("Text - goldText (1)").GetComponent<TMPro.TextMeshProUGUI>().text = PlayerPrefs.GetInt("coins").ToString();
                        }
                        catch (Exception e)
                        {
                            GameObject.Find("Text - goldText").GetComponent<TMPro.TextMeshProUGUI>().text = PlayerPrefs.GetInt("coins").ToString();
                        }
                        try
                        {
                            // Any failure here is only logged, so the coins already saved are
                            // kept.
                            DailyRewardPanel.instance.AddCollectedItems("1010");
                        }
                        catch (Exception e)
                        {
                            Debug.Log(e.Message);
                        }
                }
                else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumablePackage02, StringComparison.Ordinal))
                {
                        PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 20000);
                        try
                        {
                            GameObject.Find("Text - goldText (1)").GetComponent<TMPro.TextMeshProUGUI>().text = PlayerPrefs.GetInt("coins").ToString();
                        }
                        catch (Exception e)
                        {
                            GameObject.Find("Text - goldText").GetComponent<TMPro.TextMeshProUGUI>().text = PlayerPrefs.GetInt("coins").ToString();
                        }
                        // This key label update has no try, so a missing "Text - key" throws after
                        // coins and keys are saved and skips AddCollectedItems.
                        PlayerPrefs.SetInt("keys", PlayerPrefs.GetInt("keys") + 50);
                        GameObject.Find("Text - key").GetComponent<TMPro.TextMeshProUGUI>().text = PlayerPrefs.GetInt("keys").ToString();


                        try
                        {
                            DailyRewardPanel.instance.AddCollectedItems("4050,1020");
                        }
                        catch (Exception e)
                        {
                            Debug.Log(e.Message);
                        }
                }
                else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumablePackage03, StringComparison.Ordinal))
                {
                    PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 50000);
                    try
                    {
                        GameObject.Find("Text - goldText (1)").GetComponent<TMPro.TextMeshProUGUI>().text = PlayerPrefs.GetInt("coins").ToString();
                    }
                    catch (Exception e)
                    {
                        GameObject.Find("Text - goldText").GetComponent<TMPro.TextMeshProUGUI>().text = PlayerPrefs.GetInt("coins").ToString();
                    }

                    try
                    {
                        DailyRewardPanel.instance.AddCollectedItems("3030");
                    }
                    catch (Exception e)
                    {
                        Debug.Log(e.Message);
                    }
                }
                else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumablePackage04, StringComparison.Ordinal))
                {
                        PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 100000);
                        try
                        {
                            GameObject.Find("Text - goldText (1)").GetComponent<TMPro.TextMeshProUGUI>().text = PlayerPrefs.GetInt("coins").ToString();
                        }
                        catch (Exception e)
                        {
                            GameObject.Find("Text - goldText").GetComponent<TMPro.TextMeshProUGUI>().text = PlayerPrefs.GetInt("coins").ToString();
                        }
                        try
                        {
                            DailyRewardPanel.instance.AddCollectedItems("11");
                        }
                        catch (Exception e)
                        {
                            Debug.Log(e.Message);
                        }
                }
                else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumableGem100, StringComparison.Ordinal))
                {
                    Debug.Log("ProcessPurchase kProductIDConsumableGem100 pass");
                    // Logged only for this product; the other gem branches credit keys without a
                    // log line.
                    PlayerPrefs.SetInt("keys", PlayerPrefs.GetInt("keys") + 100);
                    try
                    {
                        // The catch repeats the same lookup, so a missing label throws again from
                        // inside the catch after the keys are saved.
                        GameObject.Find("Text - key").GetComponent<TMPro.TextMeshProUGUI>().text = PlayerPrefs.GetInt("keys").ToString();
                    }
                    catch (Exception e)
                    {
                        GameObject.Find("Text - key").GetComponent<TMPro.TextMeshProUGUI>().text = PlayerPrefs.GetInt("keys").ToString();
                    }
                }
                else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumableGem500, StringComparison.Ordinal))
                {
                    PlayerPrefs.SetInt("keys", PlayerPrefs.GetInt("keys") + 500);
                    try
                    {
                        GameObject.Find("Text - key").GetComponent<TMPro.TextMeshProUGUI>().text = PlayerPrefs.GetInt("keys").ToString();
                    }
                    catch (Exception e)
                    {
                        GameObject.Find("Text - key").GetComponent<TMPro.TextMeshProUGUI>().text = PlayerPrefs.GetInt("keys").ToString();
                    }
                }
                else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumableGem1000, StringComparison.Ordinal))
                {
                    PlayerPrefs.SetInt("keys", PlayerPrefs.GetInt("keys") + 1000);
                    try
                    {
                        GameObject.Find("Text - key").GetComponent<TMPro.TextMeshProUGUI>().text = PlayerPrefs.GetInt("keys").ToString();
                    }
                    catch (Exception e)
                    {
                        GameObject.Find("Text - key").GetComponent<TMPro.TextMeshProUGUI>().text = PlayerPrefs.GetInt("keys").ToString();
                    }
                }
                else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumableGem5000, StringComparison.Ordinal))
                {
                    PlayerPrefs.SetInt("keys", PlayerPrefs.GetInt("keys") + 5000);
                    try
                    {
                        GameObject.Find("Text - key").GetComponent<TMPro.TextMeshProUGUI>().text = PlayerPrefs.GetInt("keys").ToString();
                    }
                    catch (Exception e)
                    {
                        GameObject.Find("Text - key").GetComponent<TMPro.TextMeshProUGUI>().text = PlayerPrefs.GetInt("keys").ToString();
                    }
                }
                else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumableGem10000, StringComparison.Ordinal))
                {
                    PlayerPrefs.SetInt("keys", PlayerPrefs.GetInt("keys") + 10000);
                    try
                    {
                        GameObject.Find("Text - key").GetComponent<TMPro.TextMeshProUGUI>().text = PlayerPrefs.GetInt("keys").ToString();
                    }
                    catch (Exception e)
                    {
                        GameObject.Find("Text - key").GetComponent<TMPro.TextMeshProUGUI>().text = PlayerPrefs.GetInt("keys").ToString();
                    }
                }
                else if (String.Equals(args.purchasedProduct.definition.id, kProductIDSubscription, StringComparison.Ordinal))
                {
                }
                else
                {
                        // An unknown id is still answered with Complete below, so the store does
                        // not deliver it again to this method.
                        Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
                }

                //We return Complete, informing IAP that the processing on our side is done and the transaction can be closed.
                return PurchaseProcessingResult.Complete;
            }

            public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
            {
                // Logs the store-specific id, not the general id that ProcessPurchase compares.
                Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
            }
        }
}
