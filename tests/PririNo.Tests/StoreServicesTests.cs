/*
 * Checks in-app purchasing through UnityIAPManager's static store controller, the gaming-services
 * environment choice, and the receipt data classes' Data methods. Store tests clear the private
 * static controller and extension provider through reflection before each Game, and seed coins 5
 * in preferences. Printed swaps Console.Out to capture what a direct call prints. Text reads a
 * TextMeshPro label by object name.
 */
using System;
using System.IO;
using System.Reflection;
using CompleteProject;
using Samples.Purchasing.Core.InitializeGamingServices;
using Unity.Services.Core.Environments.Internal;
using Unity.Services.Core.Internal;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;
using Xunit;

// Purchases through the unpaid billing stand-in, gaming services, receipt key data.
public class StoreServicesTests
{
    const BindingFlags Static = BindingFlags.NonPublic | BindingFlags.Static;
    /// <summary>
    /// The private static field is looked up once; FreshStart and the tests read and clear it
    /// through this FieldInfo.
    /// </summary>
    static readonly FieldInfo Controller = typeof(UnityIAPManager).GetField("m_StoreController", Static);

    // The store references are static and outlive a scene; each test starts without them, as a new run does.
    static Game FreshStart()
    {
        Controller.SetValue(null, null);
        typeof(UnityIAPManager).GetField("m_StoreExtensionProvider", Static).SetValue(null, null);
        return new Game("coins 5");
    }

    static string Printed(Action act)
    {
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        // The finally block restores the console even when the action throws.
        try { act(); } finally { Console.SetOut(console); }
        return output.ToString();
    }

    static string Text(string name) => GameObject.Find(name).GetComponent<TMPro.TextMeshProUGUI>().text;

    [Fact]
    public void Store_StartsWithTenProductsAndDeclinesEveryBuy()
    {
        using var game = FreshStart();
        Assert.Equal("10", game.Get("UnityIAPManager.m_StoreController.products.all.Count"));
        string printed = game.Run("call UnityIAPManager.BuyConsumablePackage", "call UnityIAPManager.BuyConsumablePackage01",
            "call UnityIAPManager.BuyConsumablePackage02", "call UnityIAPManager.BuyConsumablePackage03", "call UnityIAPManager.BuyConsumablePackage04",
            "call UnityIAPManager.BuyConsumableGem100", "call UnityIAPManager.BuyConsumableGem500", "call UnityIAPManager.BuyConsumableGem1000",
            "call UnityIAPManager.BuyConsumableGem5000", "call UnityIAPManager.BuyConsumableGem10000", "call UnityIAPManager.BuySubscription");
        // Splitting on the failure text gives one more piece than there are matches, so 11
        // declined buys give 12 pieces.
        Assert.Equal(11, printed.Split("OnPurchaseFailed: FAIL").Length - 1);
        Assert.DoesNotContain("ProcessPurchase", printed);
        // Declined purchases leave coins at the seeded 5 and never set keys.
        Assert.Equal("coins = 5", game.Run("pref coins").Trim());
        Assert.Equal("keys = (none)", game.Run("pref keys").Trim());
    }

    [Fact]
    public void Store_APaidPurchaseGrantsItsBranchAndAnUnknownOneNothing()
    {
        using var game = FreshStart();
        // Pay completes a purchase through the controller. consumable_package_02 adds 20000 to the
        // 5 starting coins and grants 50 keys.
        Printed(() => ((StoreController)Controller.GetValue(null)).Pay("consumable_package_02"));
        Assert.Equal("20005", Text("Text - goldText (1)"));
        Assert.Equal("50", Text("Text - key"));
        Assert.Equal("collectedItems = 4050,1020", game.Run("pref collectedItems").Trim());

        var unknown = new Product { definition = new ProductDefinition { id = "consumable_gem_42" } };
        // A product built by hand goes straight to ProcessPurchase. Its unknown id is logged, and
        // the coins and keys from the earlier purchase stay as they were.
        Assert.Contains("Unrecognized product: 'consumable_gem_42'", Printed(() => UnityIAPManager.iapManager.ProcessPurchase(new PurchaseEventArgs(unknown))));
        Assert.Equal("coins = 20005", game.Run("pref coins").Trim());
        Assert.Equal("keys = 50", game.Run("pref keys").Trim());
    }

    [Fact]
    public void Store_RestoreIsNotSupportedOffAppleNorBeforeInitialisation()
    {
        using var game = FreshStart();
        // On this Linux player, restore reports the current platform. Clearing the controller then
        // reaches the not-initialized message.
        Assert.Contains("Not supported on this platform. Current = LinuxPlayer", game.Run("call UnityIAPManager.RestorePurchases"));
        Controller.SetValue(null, null);
        Assert.Contains("RestorePurchases FAIL. Not initialized.", game.Run("call UnityIAPManager.RestorePurchases"));
    }

    [Fact]
    public void Services_ThePanelsProfileNameComesBackAsCurrent()
    {
        using var game = new Game();
        Assert.Equal("production", CoreRegistry.Instance.GetServiceComponent<IEnvironments>().Current);
        // InitializeGamingServices reads DailyRewardPanel's serviceProfileName when it is added,
        // and makes that name the current environment.
        game.Run("set DailyRewardPanel.instance.serviceProfileName staging");
        new GameObject("Services").AddComponent<InitializeGamingServices>();
        Assert.Equal("staging", CoreRegistry.Instance.GetServiceComponent<IEnvironments>().Current);

        // An empty name makes initialization fail with a printed error, and the earlier staging
        // environment stays current.
        game.Run("set DailyRewardPanel.instance.serviceProfileName ");
        Assert.Contains("Error: Failed to Initialize Unity Gaming Services", Printed(() => new GameObject("Services").AddComponent<InitializeGamingServices>()));
        Assert.Equal("staging", CoreRegistry.Instance.GetServiceComponent<IEnvironments>().Current);
    }

    [Fact]
    public void Tangles_HandTheirOwnBytesThroughTheObfuscatorUndecoded()
    {
        // Each class's Data method must return the very array held in its private static data
        // field, compared by reference.
        foreach (var tangle in new[] { typeof(AppleTangle), typeof(GooglePlayTangle), typeof(AppleStoreKitTestTangle) })
            Assert.Same(tangle.GetField("data", Static).GetValue(null), tangle.GetMethod("Data").Invoke(null, null));
    }
}
