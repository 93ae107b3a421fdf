/*
 * Serves tab-separated sheet files from a temporary folder through SheetServer on a free local
 * port, and points the game's web requests at it with UNITY_WEB_REDIRECT. The tests check daily
 * rewards, language loading, option buttons, coupons and recovery codes. xUnit creates a new class
 * instance for each test, so each test gets its own folder, server and port. Dispose stops the
 * server, clears the variable and deletes the folder. A test can rewrite or delete a sheet midway,
 * because later requests see the changed files.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

// Daily check, localisation, options, coupons and recovery. Each test serves its own
// sheets (written here) from the sheet server on a free port.
public class SheetOptionTests : IDisposable
{
    /// <summary>
    /// A GUID in the folder name keeps test instances from sharing sheets.
    /// </summary>
    readonly string sheets = Path.Combine(Path.GetTempPath(), "pririno-sheets-" + Guid.NewGuid());
    readonly IDisposable server;

    public SheetOptionTests()
    {
        // The first row holds the language names as a header. The three rows below it become the
        // three entries of Langs.
        Sheet("localization/0", "한국어\tEnglish\n옵션\tOptions\n언어\tLanguage\n확인\tOK");
        // Coupon sheet: a header row, then a code, a code and a reward on each row. Replacing the
        // tick header cell makes coupons fail.
        Sheet("SPREADSHEET_ID/0", "tick\tcoupon\treward\nHELLO\tHELLO\t500\nWORLD\tWORLD\t70");
        // Recovery sheet keyed by numeric user code: 5678 gives 50 gems.
        Sheet("SPREADSHEET_ID/2136528465", "tick\tgems\n1234\t900\n5678\t50");
        // Binding port 0 lets the system pick a free port. The listener is stopped right away so
        // that SheetServer can bind the same number.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        server = SheetServer.Start(sheets, port);
        Environment.SetEnvironmentVariable("UNITY_WEB_REDIRECT", "http://127.0.0.1:" + port);
    }

    /// <summary>
    /// A name like localization/0 becomes localization/0.tsv under the temp folder, with subfolders
    /// created as needed.
    /// </summary>
    void Sheet(string name, string tsv)
    {
        string file = Path.Combine(sheets, name + ".tsv");
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllText(file, tsv);
    }

    public void Dispose()
    {
        // Stops the server before the variable is cleared and the folder is deleted recursively.
        server.Dispose();
        Environment.SetEnvironmentVariable("UNITY_WEB_REDIRECT", null);
        Directory.Delete(sheets, true);
    }

    [Fact]
    public void DailyCheck_OpensThePanelUnlessTheSavedDayIsToday()
    {
        // A fresh game has no saved day, so the daily panel opens and logs no error.
        using (var game = new Game())
        {
            game.Run("call UTimeFun.DailyRewardPanelOnOff");
            Assert.Equal("active", game.Get("DailyRewardPanel.panel"));
            Assert.Equal("no error", game.Get("DailyRewardPanel.instance.errorLog"));
        }
        // Game arguments seed preferences. Saving today's month and day makes
        // DailyRewardPanelOnOff keep the panel shut and store pref_isDaily 0.
        using (var game = new Game("pref_month " + DateTime.Now.Month, "pref_day " + DateTime.Now.Day))
        {
            game.Run("call UTimeFun.DailyRewardPanelOnOff");
            Assert.Equal("inactive", game.Get("DailyRewardPanel.panel"));
            Assert.Equal("pref_isDaily = 0", game.Run("pref pref_isDaily").Trim());
        }
    }

    [Fact]
    public void GetLang_FillsLangsAndTheChildTextsTurnEnglish()
    {
        using var game = new Game();
        // Before GetLang, OriginalStr holds the child texts' Korean originals in order.
        Assert.Equal("옵션 | 언어 | 확인", game.Get("LanguageManager.OriginalStr"));
        // One frame lets the sheet request complete.
        game.Run("call LanguageManager.GetLang", "frames 1");
        Assert.Equal("3", game.Get("LanguageManager.Langs.Count"));
        // Captured once, inactive children included. The same components are checked again after
        // the sheet changes.
        var texts = LanguageManager.languageManager.GetComponentsInChildren<UnityEngine.UI.Text>(true);
        Assert.Equal("Options Language OK", string.Join(" ", texts.Select(t => t.text)));
        Sheet("localization/0", "한국어\tEnglish\n옵션\tSettings\n언어\tLanguage\n확인\tOK");
        game.Run("call LanguageManager.GetLang", "frames 1");
        Assert.Equal("3", game.Get("LanguageManager.Langs.Count"));                       // the new sheet replaces the old rows
        Assert.Equal("Settings", texts[0].text);
    }

    [Fact]
    public void OptionButtons_DoTheirPart()
    {
        using var game = new Game();
        // SelectLanguage 1 moves the check mark to the second entry and relabels OptionText[2] in
        // English after one frame.
        game.Run("call OptionManager.OptionPanelOnOff", "call OptionManager.SelectLanguage 1", "frames 1");
        Assert.Equal("inactive | active", game.Get("OptionManager.LanguageCheck"));
        Assert.Equal("Language", game.Get("OptionManager.OptionText[2]"));
        // An argument of 0 turns a feature off and 1 turns it on: 0 mutes EfxSound and hides
        // GemTextSub.
        game.Run("call OptionManager.EfxOnOffBtn 0", "call OptionManager.GemSubTextOnOffBtn 0");
        Assert.Equal("True", game.Get("AudioManager.EfxSound.mute"));
        Assert.Equal("inactive", game.Get("OptionManager.GemTextSub"));
        game.Run("call OptionManager.EfxOnOffBtn 1", "call OptionManager.GemSubTextOnOffBtn 1");
        Assert.Equal("False", game.Get("AudioManager.EfxSound.mute"));
        Assert.Equal("active", game.Get("OptionManager.GemTextSub"));
        // Of these four calls, one quits and two open a URL, as QuitCalled and OpenedURLs record.
        // ExitPanelBtn leaves ExitPanel active.
        game.Run("call OptionManager.ExitPanelBtn", "call OptionManager.ExitBtn", "call OptionManager.PrivacyPolicyBtn", "call OptionManager.ReviewBtn");
        Assert.True(UnityEngine.Application.QuitCalled);
        Assert.Equal(2, UnityEngine.Application.OpenedURLs.Count);
        Assert.Equal("active", game.Get("OptionManager.ExitPanel"));
        // The Tab key closes both the option panel and the exit panel.
        game.Run("key Tab");
        Assert.Equal("inactive", game.Get("OptionManager.OptionPanel"));
        Assert.Equal("inactive", game.Get("OptionManager.ExitPanel"));
        game.Run("call OptionManager.EfxOnOffBtn 0");
        game.Restart();                                                   // the options come back at the next start
        // Language 1 and EfxSound 0 were saved, and are applied again to the check mark and the
        // mute flag.
        Assert.Equal("1 0", game.Get("DataManager.data.Language") + " " + game.Get("DataManager.data.EfxSound"));
        Assert.Equal("inactive | active", game.Get("OptionManager.LanguageCheck"));
        Assert.Equal("True", game.Get("AudioManager.EfxSound.mute"));
    }

    [Fact]
    public void CouponPaysThroughItsAdAndARecoveryCodeRecovers()
    {
        using var game = new Game();
        // Two frames let the sheet request finish. A matching code shows the ad button and the
        // reward prompt.
        game.Run("call OptionManager.OptionPanelOnOff", "set OptionManager.inputField.text WORLD", "call OptionManager.CuponApplyBtn", "frames 2");
        Assert.Equal("active", game.Get("OptionManager.CouponAdsBtn"));
        Assert.Equal("보상 받기", game.Get("OptionManager.CouponCodeText"));
        // Watching the ad sets isAdsCoupon. CuponOK then adds the WORLD row's reward of 70 to
        // playerCash.
        game.Run("call OptionManager.AdsCouponBtn", "call OptionManager.CuponOK");
        Assert.Equal("True", game.Get("OptionManager.isAdsCoupon"));
        Assert.Equal("70", game.Get("DataManager.instance.data.playerCash"));

        // Recovery code 5678 resets the saved data: sword 13 goes back to 10 with isEquipSword[0]
        // on, playerCash returns to 0 and the gems become 50.
        game.Run("set DataManager.instance.data.equipped_sword 13", "set DataManager.instance.isEquipSword[0] false",
            "set OptionManager.inputField.text 5678", "call OptionManager.UserCodeCheck", "call OptionManager.CuponApplyBtn", "frames 2");
        // The extra frames give the recovery time to finish and refresh the gem text.
        game.Run("frames 20");
        Assert.Equal("50.00", game.Get("UIManager.GemText"));
        Assert.Equal("0", game.Get("DataManager.instance.data.playerCash"));
        Assert.Equal("10", game.Get("DataManager.instance.data.equipped_sword"));
        Assert.Equal("True", game.Get("DataManager.instance.isEquipSword[0]"));
    }

    [Fact]
    public void SheetMistakes_ChangeNothing()
    {
        using var game = new Game();
        game.Run("set OptionManager.inputField.text 0", "call OptionManager.UserCodeCheck", "frames 1");
        // Code 0 leaves DataManager.instance in place.
        Assert.Equal("DataManager", game.Get("DataManager.instance"));               // 0 is no recovery code
        game.Run("set OptionManager.inputField.text 12", "call OptionManager.UserCodeCheck", "set OptionManager.inputField.text 30", "call OptionManager.UserCodeCheck");
        Assert.Equal("30", game.Get("OptionManager.userCode"));                      // the last code typed, not the sum
        // A non-numeric code throws nothing and leaves userCode at 0.
        Assert.DoesNotContain("Exception", game.Run("set OptionManager.inputField.text 12x", "call OptionManager.UserCodeCheck"));
        Assert.Equal("0", game.Get("OptionManager.userCode"));

        // With the sheet deleted the server answers 404. GetLang prints the error and Langs stays
        // empty.
        File.Delete(Path.Combine(sheets, "localization", "0.tsv"));
        Assert.Contains("Error : HTTP/1.1 404", game.Run("call LanguageManager.GetLang", "frames 1"));
        Assert.Equal("0", game.Get("LanguageManager.Langs.Count"));

        // The header's first cell is now coupon instead of tick, so even a listed code is not
        // accepted.
        Sheet("SPREADSHEET_ID/0", "coupon\tcoupon\treward\nWORLD\tWORLD\t70");
        game.Run("call OptionManager.OptionPanelOnOff", "set OptionManager.inputField.text WORLD", "call OptionManager.CuponApplyBtn", "frames 2");
        Assert.Equal("False", game.Get("OptionManager.isCouponCheck"));
        Assert.Equal("inactive", game.Get("OptionManager.CouponAdsBtn"));

        Sheet("SPREADSHEET_ID/0", "tick\tcoupon\treward\nWORLD\tWORLD\t70");
        // With the header back, an unknown code shows the invalid-coupon message. The language
        // switch below renders that message again in English.
        game.Run("call OptionManager.CuponApplyBtn", "frames 2", "set OptionManager.inputField.text NOPE", "call OptionManager.CuponApplyBtn", "frames 2");
        Assert.Equal("잘못된 쿠폰입니다.", game.Get("OptionManager.CouponCodeText"));
        game.Run("call OptionManager.SelectLanguage 1", "frames 1");
        Assert.Equal("Invalid Coupon", game.Get("OptionManager.CouponCodeText"));
        // No coupon paid in this test, so playerCash stays 0.
        Assert.Equal("0", game.Get("DataManager.instance.data.playerCash"));
    }
}
