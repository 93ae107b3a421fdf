/*
 * Covers the arm-wrestling loop and the player state around it. The arm height decides a win or a
 * loss that pays gold and experience. The phase drives the dumbbell speed and the head sprites,
 * and reward objects fly to target spots and are removed. The level table feeds the ability sums,
 * and test-build cheat keys and ResetGame change the run. Seeded prefs such as PlayerExp 95 put
 * the player just under a level, so a single reward crosses it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Arm fight, rewards fly, player stats, cheats and reset.
public class FightPlayerTests
{
    [Fact]
    public void ArmFight_HandFollowsTheArm_WinAtTheTopPaysTheStage()
    {
        using var game = new Game("PlayerExp 95");
        // The fight reacts only while isGameStart is set, so the flag is set before the arm is
        // moved; the second test shows that a winning height without it does nothing.
        game.Run("set GameManager.isGameStart true", "set PlayerController.PlayerArm.localPosition 0,2.2,1", "frames 1");
        Assert.Equal("HandSprite1", game.Get("PlayerController.Hand"));        // 55 % of the way from start 0 to win 4
        Assert.Equal("HandColorSprite1", game.Get("PlayerController.HandColor"));
        // A height of 9 is pulled back to 4, the top of the band, and the hand shows sprite 0
        // there.
        game.Run("set PlayerController.PlayerArm.localPosition 0,9,1", "frames 1");
        Assert.Equal("(0.00, 4.00, 1.00)", game.Get("PlayerController.PlayerArm.localPosition"));   // clamped inside the band
        Assert.Equal("HandSprite0", game.Get("PlayerController.Hand"));
        // x = 2 with y = 4 is the winning case. It ends the fight, starts the win animation, plays
        // ChallengeSuccess and pays 400 gold for stage 1.
        game.Run("set PlayerController.PlayerArm.localPosition 2,4,1", "frames 1");
        Assert.Equal("False", game.Get("GameManager.isGameStart"));
        Assert.Equal("True", game.Get("PlayerAnimController.isWinAnim"));
        Assert.Equal("ChallengeSuccess", game.Get("AudioManager.EfxSound.oneShots[0].name"));
        Assert.Equal("400", game.Get("GameManager.gold"));
        Assert.Equal("PlayerLv = 1", game.Run("pref PlayerLv").Trim());        // 95 + 59 passes the 100 of level 0
        Assert.Equal("PlayerExp = 54", game.Run("pref PlayerExp").Trim());
        Assert.Equal("Lv.1", game.Get("UIManager.LvText"));
        // A win moves to the next stage, so the opponent skin changes to sprite 1.
        Assert.Equal("OpponentSprite1", game.Get("PlayerManager.OpponentSkinImage"));
        // Each loop starts a new fight and wins it at once; the 20 frames that follow let the HUD
        // text refresh before it is read.
        for (int i = 0; i < 2; i++) game.Run("set GameManager.isGameStart true", "set PlayerController.PlayerArm.localPosition 2,4,1", "frames 1");
        game.Run("frames 20");
        Assert.Equal("1624", game.Get("GameManager.gold"));                  // 400 + 528 + 696, the fractions dropped
        // 1624 is shown as 1.6 K: one group of three digits is dropped and one decimal is kept.
        Assert.Equal("1.6 K(14)", game.Get("UIManager.GoldText"));
    }

    [Fact]
    public void ArmFight_OutsideTheBandOnlyTheExactHeightsDecide_OpponentAtTheTopCountsAsWin()
    {
        using var game = new Game();
        game.Run("set PlayerController.PlayerArm.localPosition 2,4,1", "frames 1");
        Assert.Equal("False", game.Get("PlayerAnimController.isWinAnim"));     // no fight started
        // Height 1 lies inside the band and decides nothing, so the fight keeps running.
        game.Run("set GameManager.isGameStart true", "set PlayerController.PlayerArm.localPosition 2,1,1", "frames 1");
        Assert.Equal("True", game.Get("GameManager.isGameStart"));
        // Height -4 is the losing edge: the lose animation plays, the fight stops, no gold is paid
        // and the stage stays at 1.
        game.Run("set PlayerController.PlayerArm.localPosition 2,-4,1", "frames 1");
        Assert.Equal("True", game.Get("PlayerAnimController.isLoseAnim"));
        Assert.Equal("False", game.Get("GameManager.isGameStart"));
        Assert.Equal("0", game.Get("GameManager.gold"));
        Assert.Equal("1", game.Get("GameManager.currentStageCount"));
        // The opponent's arm at height 5 is clamped to 4, and an opponent at the top still counts
        // as a player win that moves on to stage 2.
        game.Run("set GameManager.isGameStart true", "set PlayerController.OppoenentArm.localPosition 0,5,0", "frames 1");
        Assert.Equal("(0.00, 4.00, 0.00)", game.Get("PlayerController.OppoenentArm.localPosition"));
        Assert.Equal("True", game.Get("PlayerAnimController.isWinAnim"));
        Assert.Equal("2", game.Get("GameManager.currentStageCount"));
    }

    [Fact]
    public void Phases_DumbbellSpeedRisesToItsLimit_Phase3SyncsTheHeads()
    {
        using var game = new Game();
        // While the player is exhausted in phase 2, the dumbbell speed stays 0 through 60 frames.
        game.Run("set GameManager.currentPhase 2", "set GameManager.isGameStart true", "set PlayerController.isExhausted true", "frames 60");
        Assert.Equal("0", game.Get("GameManager.dumbbellLiftUpSpeed"));
        // Once rested, the speed rises to 1.5 over 60 frames; after 300 more it is held at its
        // limit of 3.
        game.Run("set PlayerController.isExhausted false", "frames 60");
        Assert.Equal(1.5, double.Parse(game.Get("GameManager.dumbbellLiftUpSpeed")), 3);
        game.Run("frames 300");
        Assert.Equal("3", game.Get("GameManager.dumbbellLiftUpSpeed"));
        var player = PlayerController.instance;
        player.PlayerAnim.SetInteger("CurrentSprite", 3);      // as the animation clip would
        player.OpponentAnim.SetInteger("CurrentSprite", 2);
        game.Run("frames 1");
        Assert.Equal("0", game.Get("PlayerController.PlayerHead.spriteIndex"));   // phase 2 leaves the heads
        // Only phase 3 copies each animator's CurrentSprite into its head's sprite index, giving 3
        // for the player and 2 for the opponent.
        game.Run("set GameManager.currentPhase 3", "frames 1");
        Assert.Equal("3", game.Get("PlayerController.PlayerHead.spriteIndex"));
        Assert.Equal("2", game.Get("PlayerController.OpponentHead.spriteIndex"));
    }

    [Fact]
    public void PlayerPosScaleSetting_PutsThePlayerBackWhereAwakeFoundIt()
    {
        using var game = new Game();
        // The parent is moved and the local position and scale are changed before the call, so the
        // expected position (0, 10, 10) and scale 0.8 can only come from values the controller
        // kept from start-up.
        game.Run("set PlayerController.PlayerTrasform.parent.position 1,2,0", "set PlayerController.PlayerTrasform.localPosition 0,-3.5,1",
            "set PlayerController.PlayerTrasform.localScale 1,1,1", "call PlayerController.PlayerPosScaleSetting");
        Assert.Equal("(0.00, 10.00, 10.00)", game.Get("PlayerController.PlayerTrasform.position"));
        Assert.Equal("(0.80, 0.80, 1.00)", game.Get("PlayerController.PlayerTrasform.localScale"));
    }

    [Fact]
    public void Rewards_GoldFliesToAShuffledSpot_ExpToTheMiddle_BothAreRemoved()
    {
        using var game = new Game();
        // Forty rewards are enough samples for all three shuffled target spots to show up.
        for (int i = 0; i < 40; i++) game.Run("call PlayerController.GoldRewardSpawn");
        game.Run("frames 15");
        // After 15 frames the distinct positions are exactly x = -1, 0 and 1, all at height 2.
        var halfway = Enumerable.Range(0, 40).Select(i => game.Get($"PlayerController.ParentsPos.children[{i}].localPosition")).ToList();
        Assert.Equal(new[] { "(-1.00, 2.00, 0.00)", "(0.00, 2.00, 0.00)", "(1.00, 2.00, 0.00)" }, halfway.Distinct().OrderBy(p => p));
        Assert.Equal("(0.75, 0.75, 1.00)", game.Get("PlayerController.ParentsPos.children[7].localScale"));   // towards DestiPos[0]'s scale
        // Sixteen more frames end the flight, and every reward object is removed from ParentsPos.
        game.Run("frames 16");
        Assert.Equal("0", game.Get("PlayerController.ParentsPos.children.Count"));
        game.Run("call PlayerController.ExpRewardSpawn", "frames 24");     // an animation event, 0.8 s to DestiPos[1]
        Assert.Equal("(0.00, 2.00, 0.00)", game.Get("PlayerController.ParentsPos.children[0].localPosition"));
        game.Run("frames 25");
        Assert.Equal("0", game.Get("PlayerController.ParentsPos.children.Count"));
    }

    [Fact]
    public void AbilitySum_ReadsTheLevelTable_ExpRewardLevelsUp_UnknownLevelChangesNothing()
    {
        using var game = new Game("PlayerExp 95");
        // At level 0 the sums come from the first row of the level table.
        game.Run("call PlayerManager.AbilitySumUpdate");
        Assert.Equal("10 20 1 20 10", string.Join(" ", new[] { "expRewardSum", "goldRewardSum", "powerNextLvSum", "hpNextLvSum", "restoreHpNextLvSum" }
            .Select(m => game.Get("PlayerManager." + m))));
        game.Run("call PlayerManager.ExpIncrease");                          // an animation event: 95 + 10 passes the 100 of level 0
        Assert.Equal("PlayerLv = 1", game.Run("pref PlayerLv").Trim());
        Assert.Equal("PlayerExp = 5", game.Run("pref PlayerExp").Trim());
        Assert.Equal("Lv.1", game.Get("UIManager.LvText"));
        // Level 150 reads the last row the table holds. At 151 the IndexOutOfRangeException is
        // printed into the output, and the sums from level 150 are kept.
        game.Run("set GameManager.currentPlayerLv 150", "call PlayerManager.AbilitySumUpdate");
        Assert.Equal("3589", game.Get("PlayerManager.expRewardSum"));
        Assert.Equal("125000", game.Get("PlayerManager.goldRewardSum"));
        Assert.Contains("IndexOutOfRangeException", game.Run("set GameManager.currentPlayerLv 151", "call PlayerManager.AbilitySumUpdate"));
        Assert.Equal("3589", game.Get("PlayerManager.expRewardSum"));
    }

    [Fact]
    public void HpRestore_AddsATenthOfTheHealSumEveryTwentySeconds()
    {
        using var game = new Game("PlayerHp 5");
        // 1200 frames pass before any sum is computed, so the restore adds nothing.
        game.Run("frames 1200");
        Assert.Equal("PlayerHp = 5", game.Run("pref PlayerHp").Trim());       // sums not yet computed: adds nothing
        // With the level-150 sums, one interval adds 736.96. Only 736 of it lands, so HP goes from
        // 5 to 741.
        game.Run("set GameManager.currentPlayerLv 150", "call PlayerManager.AbilitySumUpdate", "frames 1200");
        Assert.Equal("PlayerHp = 741", game.Run("pref PlayerHp").Trim());     // 73696 / 10 / 10
    }

    [Fact]
    public void Sprites_BodyPartsByLevel_OpponentByStage()
    {
        using var game = new Game();
        // Level 25 turns on the first three body parts. The opponent sprite index is the stage
        // minus one, so stage 3 picks sprite 2.
        game.Run("set GameManager.currentPlayerLv 25", "call PlayerManager.PlayerSpriteUpdate", "set GameManager.currentStageCount 3", "call PlayerManager.OpponentSpriteUpdate");
        Assert.Equal("active active active inactive", string.Join(" ", Enumerable.Range(0, 4).Select(i => game.Get($"PlayerManager.BodySptire[{i}].gameObject"))));
        Assert.Equal("OpponentSprite2", game.Get("PlayerManager.OpponentSkinImage"));
        Assert.Equal("inactive active", game.Get("PlayerManager.OpponentSprite[1].gameObject") + " " + game.Get("PlayerManager.OpponentSprite[2].gameObject"));
        // Stage 0 gives index -1. The call throws, and the skin shown before is kept.
        Assert.Contains("IndexOutOfRangeException", game.Run("set GameManager.currentStageCount 0", "call PlayerManager.OpponentSpriteUpdate"));
        Assert.Equal("OpponentSprite2", game.Get("PlayerManager.OpponentSkinImage"));
    }

    [Fact]
    public void CheatKeys_OnlyInATestBuild_AddItemsScaleTimeGiveGemsReloadTheTable()
    {
        using var game = new Game();
        // Without isTest the A, G and S keys do nothing: the item list stays empty, no gems are
        // given and the time scale stays 1.
        game.Run("key A", "key G", "key S", "frames 120");
        Assert.Equal("0 0 1", game.Get("ItemGetManager.getItemList.Count") + " " + game.Get("PlayerManager.gem") + " " + game.Get("Time.timeScale"));
        // R reloads the level table into lvExp even outside a test build, but the test label stays
        // hidden.
        game.Run("set LvExpDatas.instance.LvExpSetting[3] 999", "key R");
        Assert.Equal("999", game.Get("GameManager.lvExp[3]"));                // the table reload is no cheat
        Assert.Equal("inactive", game.Get("GameManager.TestText"));
        // With isTest set, A adds the four items listed below over the next 120 frames.
        game.Run("set GameManager.isTest true", "key A", "frames 120");
        Assert.Equal("보석 공격력 체력 치명타", string.Join(" ", Enumerable.Range(0, 4).Select(i => game.Get($"ItemGetManager.getItemList[{i}].itemName"))));
        game.Run("key G");
        Assert.Equal("10000", game.Get("PlayerManager.gem"));
        // S, D and F set the time scale to 0, 0.5 and 1; Time.Advance multiplies each frame's step
        // by it.
        Assert.Equal("0 0.5 1", string.Join(" ", new[] { "S", "D", "F" }.Select(k => { game.Run("key " + k); return game.Get("Time.timeScale"); })));
        // In a test build R also shows the test label, and after one frame the item list holds 5
        // entries.
        game.Run("key R", "frames 1");
        Assert.Equal("active", game.Get("GameManager.TestText"));
        Assert.Equal("5", game.Get("ItemGetManager.getItemList.Count"));
    }

    [Fact]
    public void GemCheck_CountsEachGemEntryOnce_ResetGameStartsTheRunOver()
    {
        using var game = new Game();
        // Two cheat batches, each given 120 frames, put gem entries into the item list. Atk is
        // raised to 50 so that ResetGame's restore to 1 is visible.
        game.Run("call GameManager.ItemAddCheatBtn", "frames 120", "call GameManager.ItemAddCheatBtn", "frames 120", "set PlayerManager.Atk 50");
        string Gem() { game.Run("call GameManager.GemCheck"); return game.Get("PlayerManager.gem"); }
        // Each GemCheck call is expected to count one gem entry not yet counted, worth 10 gems.
        Assert.Equal("10 20 20", $"{Gem()} {Gem()} {Gem()}");      // the third finds no gem entry left
        // ResetGame returns the stats to their starting values, empties the item list, hides the
        // vehicle button and removes every HealObject.
        game.Run("call GameManager.ResetGame", "frames 1");
        Assert.Equal("1 100 1 10 0", string.Join(" ", new[] { "Atk", "lvUpExp", "Lv", "maxHp", "gem" }.Select(m => game.Get("PlayerManager." + m))));
        Assert.Equal("0", game.Get("ItemGetManager.getItemList.Count"));
        Assert.Equal("inactive", game.Get("VehicleControllButton.ControllButton"));
        Assert.Empty(Object.FindObjectsOfType<HealObject>());
    }
}
