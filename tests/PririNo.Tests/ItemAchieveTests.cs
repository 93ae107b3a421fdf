/*
 * Exercises item tabs, combining and equipping, relic refining with saved gold, achievement
 * rewards, gem-paid ad buffs and the bench challenge ladder. Most tests seed item counts, gold or
 * per-user bench levels as prefs in the Game constructor. They then call the managers' button
 * methods by command and compare the joined texts and images that Get prints, one entry per slot,
 * separated by " | ".
 */
using System.Linq;
using Xunit;

// Items, relic refine, achievements, ad buffs, bench ladder.
public class ItemAchieveTests
{
    [Fact]
    public void Items_TabCombineAllEquipAndHold()
    {
        using var game = new Game("hairE 8", "hairD 1", "costumeE 3", "shoseA 1");
        // Tab 1 shows the hair counts. hairNumBuff is 8 × 2 + 1 × 3 = 19, each grade's count times
        // its multiplier.
        game.Run("call ItemManager.TabChange 1", "call ItemManager.ItemNumBuffSum", "call ItemManager.ItemCallIconCheck");
        Assert.StartsWith("Lv.8 | Lv.1 | Lv.0", game.Get("ItemManager.NumText"));
        Assert.Equal("16%", game.Get("ItemManager.InfoText[0]"));      // 8 x 2 x 0.05 + 1 x 3 x 5
        Assert.Equal("19", game.Get("ItemManager.hairNumBuff"));
        Assert.Equal("inactive | inactive | active", game.Get("ItemManager.CallIconItem"));
        // Three of a grade merge into one of the next. 8 E leaves 2 E and makes 2 D; the 3 D then
        // leave 0 and make 1 C.
        game.Run("call ItemManager.CombineAllBtn");
        Assert.StartsWith("Lv.2 | Lv.0 | Lv.1", game.Get("ItemManager.NumText"));
        // Tab 2 shows costumes. Equipping index 2 shows CostumeSprite2 in the middle image and
        // marks that slot red.
        game.Run("call ItemManager.TabChange 2", "call ItemManager.EquipItem 2");
        Assert.Equal("BtnWhite | BtnYellow | BtnWhite", game.Get("ItemManager.TabBtnImage"));
        Assert.Equal("HairSprite0 | CostumeSprite2 | ShoseSprite0", game.Get("ItemManager.ItemImage"));
        Assert.StartsWith("BtnWhite | BtnWhite | BtnRed | BtnWhite", game.Get("ItemManager.EquipBtnImage"));   // the equipped slot
        // Back on tab 1, the red mark follows the hair equipped in slot 0.
        game.Run("call ItemManager.TabChange 1");
        Assert.StartsWith("BtnRed | BtnWhite | BtnWhite", game.Get("ItemManager.EquipBtnImage"));
        game.Run("call ItemManager.TabChange 2");
        // Pressing slot 4, holding it for 3 frames and releasing it equips costume 4.
        game.Run("call ItemManager.IsBtnDownBtn 4", "frames 3", "call ItemManager.IsBtnUp");
        Assert.Equal("currentCostume = 4", game.Run("pref currentCostume").Trim());
        Assert.StartsWith("Lv.3 | Lv.0", game.Get("ItemManager.NumText"));
    }

    [Fact]
    public void CombineItem_MergesTheChosenGradeOnce_UnderThreeChangesNothing()
    {
        using var game = new Game("hairE 4", "hairD 3", "hairWW 1");
        // Combining D turns 3 D into 1 C. Combining E then uses 3 of the 4 E once, leaving 1 E and
        // adding 1 D.
        game.Run("call ItemManager.CombineItem 1");
        Assert.StartsWith("Lv.4 | Lv.0 | Lv.1", game.Get("ItemManager.NumText"));
        game.Run("call ItemManager.CombineItem 0");
        Assert.StartsWith("Lv.1 | Lv.1 | Lv.1", game.Get("ItemManager.NumText"));
        // With one item per grade, neither call merges anything.
        game.Run("call ItemManager.CombineItem 0", "call ItemManager.CombineItem 1");
        Assert.StartsWith("Lv.1 | Lv.1 | Lv.1", game.Get("ItemManager.NumText"));
        Assert.StartsWith("2EA | 2EA | 2EA", game.Get("ItemManager.CombineBtnText"));
        Assert.EndsWith("6 | 8 | 9 | 1", game.Get("ItemManager.hairItemNumBuff"));   // the top grades have their multipliers
        game.Run("call ItemManager.ItemNumBuffSum");
        Assert.Equal("7", game.Get("ItemManager.hairNumBuff"));                     // E, D, C: 2 + 3 + 1, and WW: 1
    }

    [Fact]
    public void Relic_RefineSpendsSavedGoldAndRaisesTheLevel()
    {
        using var game = new Game("Gold 5000.0");
        // Refining relic 0 costs 500, and relic 1 costs 1500 and then 2250: 5000 − 4250 = 750.
        game.Run("call ItemManager.RefineRelicBtn 0", "call ItemManager.RefineRelicBtn 1", "call ItemManager.RefineRelicBtn 1");
        Assert.Equal("Gold = 750", game.Run("pref Gold").Trim());     // 500, then 1500 and 2250
        // After 20 frames the HUD shows the reduced saved gold.
        game.Run("frames 20");
        Assert.Equal("750.00", game.Get("UIManager.GoldText"));
        Assert.Contains("골드 상승량 + 10.0%", game.Run("get ItemManager.RelicNumText[0]"));   // 1.1 ^ 1
        Assert.Equal("1 | 2 | 0 | 0 | 0", game.Get("ItemManager.RelicLvText"));
        Assert.Equal("Lv. 2 | Lv. 3 | Lv. 1 | Lv. 1 | Lv. 1", game.Get("ItemManager.RelicRefineBtnText"));
        Assert.Contains("골드 상승량 + 19.2%", game.Run("get ItemManager.RelicInfoText[0]"));   // recomputed after relic 1 too
        Assert.Equal("0.8", game.Get("PlayerManager.playerMaxHpSum"));   // hp 200 x (2 - 1) x 0.004
    }

    [Fact]
    public void Relic_TooLittleGoldSaysSoAndKeepsTheLevel()
    {
        using var game = new Game("Gold 5999.0");
        // Relic 4 costs more than 5999, so gold and level stay the same and the shortage message
        // is shown.
        game.Run("call ItemManager.RefineRelicBtn 4");
        Assert.Equal("Gold = 5999", game.Run("pref Gold").Trim());
        Assert.Equal("0 | 0 | 0 | 0 | 0", game.Get("ItemManager.RelicLvText"));
        Assert.Equal("골드가 부족합니다.", game.Get("MessageManager.MessageText"));
    }

    [Fact]
    public void Achieve_PaysGemsForReachedGoals()
    {
        using var game = new Game();
        // A score of 600 reaches the first two goals; claiming both pays 40 and 60 gems and spawns
        // 10 gem objects.
        game.Run("set a_GameData.score 600", "frames 1");
        Assert.Equal("점수 100 달성", game.Get("AchieveManager.NameText[0]"));
        Assert.Equal("500", game.Get("AchieveManager.InfoText[1]"));
        game.Run("call AchieveManager.GetAchieveRewardBtn 0", "call AchieveManager.GetAchieveRewardBtn 1", "frames 20");
        Assert.Equal("100.00", game.Get("UIManager.GemText"));     // 40 + 60
        Assert.Equal("10", game.Get("AchieveManager.RewardGemSpawnParent.transform.children.Count"));
        Assert.Equal("보상완료 | 보상완료 | 보상받기 | 보상받기 | 보상받기", game.Get("AchieveManager.BtnText"));
        Assert.Equal("BtnComplete | BtnComplete | BtnOn | BtnOn | BtnOn", game.Get("AchieveManager.BtnImage"));
    }

    [Fact]
    public void Achieve_UnreachedOrPaidGoalPaysNothing_HeldButtonPaysOnceReached()
    {
        using var game = new Game();
        // Goal 0 pays once even when claimed twice, and goal 2 is not reached at 600, so the gems
        // stay at 40.
        game.Run("set a_GameData.score 600", "call AchieveManager.GetAchieveRewardBtn 0", "call AchieveManager.GetAchieveRewardBtn 0",
            "call AchieveManager.GetAchieveRewardBtn 2");
        Assert.Equal("40", game.Get("PlayerManager.gem"));
        Assert.Equal("True | False | False | False | False", game.Get("a_GameData.isAchieveRewardGet"));
        game.Run("set a_ExpLevel.currentLevel[2] 10", "call AchieveManager.IsAchieveBtnDownBtn 2", "frames 2");
        Assert.Equal("40", game.Get("PlayerManager.gem"));
        // Goal 2's held button pays nothing at a score of 600. Once the score is 1000, the release
        // pays 80, taking the gems from 40 to 120.
        game.Run("set a_GameData.score 1000", "frames 2", "call AchieveManager.IsAchieveBtnUp");
        Assert.Equal("120", game.Get("PlayerManager.gem"));
        Assert.Equal("RewardGem_M(Clone)", game.Get("AchieveManager.RewardGemSpawnParent.transform.children[5].gameObject.name"));
    }

    [Fact]
    public void Ads_SpendTwentyFiveGemsPerBuff()
    {
        using var game = new Game();
        // Cool-time max is set to 1 to keep the buff short. AdsBtn 1 followed by AdsResult spends
        // 25 of 60 gems, closes the player box, plays BuffApply and turns on the ability buff.
        game.Run("set PlayerManager.gem 60", "set AdsBuffManager.adsCoolTimeMax 1", "set AutoBtnAutoTouchOff.isTimeStart true", "frames 1",
            "call AdsBuffManager.AdsBtn 1", "call AdsBuffManager.AdsResult", "frames 20");
        Assert.Equal("35.00", game.Get("UIManager.GemText"));
        Assert.Equal("inactive", game.Get("DontDestroy.PlayerBoxPanel"));
        Assert.Equal("True", game.Get("AdsBuffManager.isAbilityBuff"));
        Assert.Equal("BuffApply", game.Get("AudioManager.MessageSource.oneShots[0].name"));
        Assert.Equal("자동터치를 위한 준비 | 사용중 | 경험치&골드", game.Get("AdsBuffManager.AdsBtnText"));
        Assert.Equal("ads_ok | ads_turnoff | ads_ok", game.Get("AdsBuffManager.AdsBtnImage"));
        // Turning auto on costs another 25 gems, 35 → 10. The second call turns auto off and stops
        // the auto-touch timer.
        game.Run("call AdsBuffManager.AutoOnOff");
        Assert.Equal("True", game.Get("AdsBuffManager.isAuto"));
        Assert.Equal("10", game.Get("PlayerManager.gem"));
        game.Run("call AdsBuffManager.AutoOnOff", "call AdsBuffManager.TurnOffSound");
        Assert.Equal("False", game.Get("AdsBuffManager.isAuto"));
        Assert.Equal("False", game.Get("AutoBtnAutoTouchOff.isTimeStart"));
        // Three effect sounds are expected, with CheckBox first and TurnOff last.
        Assert.Equal("3", game.Get("AudioManager.EfxSound.oneShots.Count"));
        Assert.Equal("CheckBox", game.Get("AudioManager.EfxSound.oneShots[0].name"));
        Assert.Equal("TurnOff", game.Get("AudioManager.EfxSound.oneShots[2].name"));
        game.Run("frames 100");                                              // the cool time of 1 + 1 s ends the buff
        Assert.Equal("False", game.Get("AdsBuffManager.isAbilityBuff"));
    }

    [Fact]
    public void Ads_TooFewGemsSpendNothing()
    {
        using var game = new Game();
        // 24 is one gem short of 25, so nothing is spent, no ad kind is chosen and every button
        // shows as off.
        game.Run("set PlayerManager.gem 24", "call AdsBuffManager.AdsBtn 2", "frames 1");
        Assert.Equal("24", game.Get("PlayerManager.gem"));
        Assert.Equal("0", game.Get("AdsBuffManager.adsKind"));
        Assert.Equal("보석 부족", game.Get("AdsBuffManager.AdsBtnText[0]"));
        Assert.Equal("ads_turnoff | ads_turnoff | ads_turnoff", game.Get("AdsBuffManager.AdsBtnImage"));
    }

    [Fact]
    public void Bench_SettingFillsTheLadderFromSavedLevels()
    {
        // Bench levels are saved per user under the user name, then BJ, a two-digit slot number
        // and Lv; only the first three of kim's slots are seeded.
        using var game = new Game("kimBJ01Lv 2", "kimBJ02Lv 2", "kimBJ03Lv 1");
        string printed = game.Run("set DataManager.user_name kim", "call BJChallengeManager.BJSetting");
        Assert.DoesNotContain("Exception", printed);
        Assert.Equal("500 | 1000 | 1500 | 2500 | 5000 | 10000 | 25000 | 50000 | 100000", game.Get("BJChallengeManager.bjPower"));
        Assert.Equal("2 | 2 | 1 | 0 | 0 | 0 | 0 | 0 | 0", game.Get("BJChallengeManager.bjLv"));
        Assert.Equal("벤치 1 | 벤치 2 | 벤치 4 |  |  |  |  |  |", game.Get("BJChallengeManager.BjNameText"));
        Assert.Equal("30 | 50 | 80 | 100 |  |  |  |  |", game.Get("BJChallengeManager.GemRewardText"));
        // Level 2 shows a defended slot and level 1 the challenge button. The slot after that
        // shows a view button, and the later slots stay blank.
        Assert.Equal("<size=45>방어성공! | <size=45>방어성공! | <size=45>도전하기 | <size=60>보기 |  |  |  |  |", game.Get("BJChallengeManager.BtnText"));
        Assert.StartsWith("BjSprite0 | BjSprite1 | BjSprite3", game.Get("BJChallengeManager.BjImage"));
        // With the first eight slots at 2 and the last at 1, slot 8 becomes the one to challenge,
        // and the ladder's last slot must not throw.
        string[] lastToChallenge = Enumerable.Range(0, 9).Select(i => $"set BJChallengeManager.bjLv[{i}] {(i < 8 ? 2 : 1)}").ToArray();
        Assert.DoesNotContain("Exception", game.Run(lastToChallenge.Append("call BJChallengeManager.UpdateBjChallengePanel").ToArray()));
        Assert.Equal("벤치 9", game.Get("BJChallengeManager.BjNameText[8]"));
        Assert.Equal("<size=45>도전하기", game.Get("BJChallengeManager.BtnText[8]"));
    }

    [Fact]
    public void Bench_NewUserStartsAtZero_SetBjLvSavesPerUser()
    {
        using var game = new Game("kimBJ01Lv 2");
        // A user with no saved levels starts at 0 in every slot, and all nine prefs are written,
        // up to leeBJ09Lv.
        game.Run("set DataManager.user_name lee", "call BJChallengeManager.BJSetting");
        Assert.Equal("0 | 0 | 0 | 0 | 0 | 0 | 0 | 0 | 0", game.Get("BJChallengeManager.bjLv"));
        Assert.Equal("leeBJ09Lv = 0", game.Run("pref leeBJ09Lv").Trim());
        Assert.StartsWith("inactive | active | active", game.Get("BJChallengeManager.LockFrame"));
        Assert.StartsWith("벤치 1 | ", game.Get("BJChallengeManager.BjNameText"));
        // SetBjLv saves the changed slot under lee's key and leaves kim's value as it was.
        game.Run("set BJChallengeManager.bjLv[3] 1", "call BJChallengeManager.SetBjLv");
        Assert.Equal("leeBJ04Lv = 1", game.Run("pref leeBJ04Lv").Trim());
        Assert.Equal("kimBJ01Lv = 2", game.Run("pref kimBJ01Lv").Trim());
    }
}
