/*
 * Checks the HUD's number formatting, the HP slider, the fever timer and the upgrade shop. Each
 * test sets GameManager fields, calls UIManager and UpgradeManager methods by command, and reads
 * the shown texts back after enough frames for the periodic refresh to run. Costs are traced from
 * the gold left over, since the shop shows them only as button text.
 */
using Xunit;

// HUD numbers, fever, upgrade shop.
public class HudShopTests
{
    [Fact]
    public void Hud_ShowsGoldAndGemInUnits()
    {
        using var game = new Game();
        // Twenty frames let the periodic refresh write both texts: 999 is still under 1000, so it
        // keeps two decimals.
        game.Run("set GameManager.gold 12345", "set GameManager.gem 999", "frames 20");
        Assert.Equal("12.3 K(14)", game.Get("UIManager.GoldText"));
        Assert.Equal("999.00", game.Get("UIManager.GemText"));
        // Two more UpdateText calls must not add timers; the count stays at the three the scene
        // already runs.
        game.Run("call UIManager.UpdateText", "call UIManager.UpdateText");
        Assert.Equal("3", game.Get("EngineLoop.timers.Count"));     // gold/gem text, amount texts, one gauge update
    }

    [Fact]
    public void HpSlider_ShowsHpOverMaxHp()
    {
        using var game = new Game();
        // The slider is refreshed 31 frames after HP drops to 50: 50 / 200 = 0.25, shown as 25.0%.
        game.Run("set GameManager.PlayerHp 200", "call UIManager.UpdatePlayerHpSlider", "set GameManager.PlayerHp 50", "frames 31");
        Assert.Equal("0.25", game.Get("UIManager.PlayerHpSlider.value"));      // 50 of the 200 that level 0 holds
        Assert.Equal("25.0%/100%", game.Get("UIManager.PlayerHpSldierText"));
    }

    [Fact]
    public void ChangeNumber_TwoDecimalsUnder1000_DropsGroupsUpToTheLastUnit()
    {
        using var game = new Game();
        // ChangeNumber prints its result. For 123456 the digits are cut rather than rounded: the
        // output is 123.4, not 123.5.
        string Shown(string digits) => game.Run("call UIManager.ChangeNumber " + digits).Trim();
        Assert.Equal("999.00", Shown("999"));
        Assert.Equal("123.4 K(14)", Shown("123456"));      // three digits stay in front
        Assert.Equal("1.2 M(14)", Shown("1234567"));
        Assert.Equal("123456.8 D(14)", Shown("1234567890" + new string('0', 35)));   // capped at unit 13
    }

    [Fact]
    public void Fever_EverySecondCallRunsThreeAndAHalfSeconds()
    {
        using var game = new Game();
        // A single AddFeverCount does not start the fever; the second call does.
        game.Run("set GameManager.isGoldFever true", "set GameManager.isExpFever true", "call UIManager.AddFeverCount");
        Assert.Equal("False", game.Get("UIManager.isFever"));
        // The fever is still on after 205 frames and off within 6 more.
        game.Run("call UIManager.AddFeverCount", "frames 205");
        Assert.Equal("True", game.Get("UIManager.isFever"));
        Assert.Equal("active", game.Get("UIManager.FeverImage.gameObject"));
        Assert.Equal("5", game.Get("GameManager.goldFeverCount"));   // 2 at count 0, then 3 with both fevers
        Assert.Equal("5", game.Get("GameManager.expFeverCount"));
        game.Run("frames 6");
        Assert.Equal("False", game.Get("UIManager.isFever"));
        // 45 more frames hide the fever image and put the effect object at (-7.5, -5).
        game.Run("frames 45");
        Assert.Equal("inactive", game.Get("UIManager.FeverImage.gameObject"));
        Assert.Equal("(-7.50, -5.00, 0.00)", game.Get("UIManager.FeverEffectObj.transform.localPosition"));
    }

    [Fact]
    public void Fever_NoneInABossStage_OnlyActiveCountersGrow()
    {
        using var game = new Game();
        // In a boss stage two calls start no fever and leave the buff at 1. The active gold
        // counter still rises from 10 to 12, and the inactive exp counter stays at 0.
        game.Run("set GameManager.isGoldFever true", "set GameManager.goldFeverCount 10", "set BossStageManager.isBossStage true",
            "call UIManager.AddFeverCount", "call UIManager.AddFeverCount", "frames 1");
        Assert.Equal("False", game.Get("UIManager.isFever"));
        Assert.Equal("1", game.Get("UIManager.feverBuff"));
        Assert.Equal("12", game.Get("GameManager.goldFeverCount"));
        Assert.Equal("0", game.Get("GameManager.expFeverCount"));
    }

    [Fact]
    public void Upgrade_SpendsTheShownCostAndRaisesTheDegree()
    {
        using var game = new Game();
        game.Run("set GameManager.gold 1000", "frames 1");
        Assert.Equal("강화하기 (1.00 G)", game.Get("UpgradeManager.BtnText[0]"));
        // Upgrading slots 0 and 2 leaves 902 of 1000. Slot 0 costs 1, so slot 2 costs 97.
        game.Run("call UpgradeManager.UpgradeBtn 0", "call UpgradeManager.UpgradeBtn 2", "frames 1");
        Assert.Equal("902", game.Get("GameManager.gold"));
        // Slot 0 reaches degree 2 with a next cost of 15. Slot 2 saves BossBounsDegree 1 with a
        // next cost of 776.
        Assert.Equal("2단계 업그레이드", game.Get("UpgradeManager.NameText[0]"));
        Assert.Equal("초당 1.00 사냥", game.Get("UpgradeManager.InfoText01[0]"));
        Assert.Equal("강화하기 (15.00 G)", game.Get("UpgradeManager.BtnText[0]"));
        Assert.Equal("1", game.Get("SaveLoadManager.playerDB.BossBounsDegree"));
        Assert.Equal("보스 처치보상10배", game.Get("UpgradeManager.InfoText01[2]"));
        Assert.Equal("강화하기 (776.00 G)", game.Get("UpgradeManager.BtnText[2]"));
    }

    [Fact]
    public void Upgrade_TooLittleGoldChangesNothing_SlotsLockByLevel()
    {
        using var game = new Game();
        Assert.Equal("inactive | active | active | active | active", game.Get("UpgradeManager.LcokImage"));
        // 96 is one short of slot 2's cost of 97, so the gold, the saved degree and the name all
        // stay.
        game.Run("set GameManager.gold 96", "call UpgradeManager.UpgradeBtn 2", "frames 1");
        Assert.Equal("96", game.Get("GameManager.gold"));
        Assert.Equal("0", game.Get("SaveLoadManager.playerDB.BossBounsDegree"));
        Assert.Equal("1단계 보물감지", game.Get("UpgradeManager.NameText[2]"));
        // UpdateExpGold is called after each PlayerLv pref change before the locks are read. Level
        // 45 passes 30 and opens slot 1, and level 120 opens all five.
        game.Run("pref PlayerLv 45", "call GameManager.UpdateExpGold", "frames 1");
        Assert.Equal("inactive | inactive | active | active | active", game.Get("UpgradeManager.LcokImage"));   // slot i at level 30 i
        game.Run("pref PlayerLv 120", "call GameManager.UpdateExpGold", "frames 1");
        Assert.Equal("inactive | inactive | inactive | inactive | inactive", game.Get("UpgradeManager.LcokImage"));
    }
}
