/*
 * Drives a Game through console-style commands (set, call, frames) and reads fields back as
 * strings through Get. The tests check opponent stage tables, panel switching, the result arm and
 * its fireworks, camera zoom and shake, background sprites and reminder icons. Each test builds
 * its own Game in a using block and disposes it at the end. Frame timings assume 60 frames per
 * second: the camera step of 5/60 and the 30-frame firework gap both rely on it.
 */
using System;
using System.Linq;
using Xunit;

// Opponent tables, panels, result arm, camera, background and reminder icons.
public class SceneryTests
{
    [Fact]
    public void OpponentData_BuildsNamesColoursPowersAndRewardsPerStage()
    {
        using var game = new Game();
        Assert.Equal("질퍽발", game.Get("OpponentData.opponentName[1]"));
        Assert.Equal("베이스캠프 마을 아이돌 파티", string.Join(" ", game.Get("OpponentData.challengeStageName[9]"),
            game.Get("OpponentData.challengeStageName[10]"), game.Get("OpponentData.challengeStageName[110]")));
        Assert.Equal("RGBA(0.800, 0.800, 0.800, 1.000)", game.Get("OpponentData.OpponentSkinColor[11]"));
        // 1.6384 is exactly 1.28 × 1.28. Get returns text, so the stored value must print with no
        // rounding tail.
        Assert.Equal("1.6384", game.Get("OpponentData.opponentPower[3]"));
        Assert.Equal("1.29", game.Get("OpponentData.opponentPower[10]"));   // each band restarts
        // Compared as a double to nine decimal places, because 1.35 to the eleventh power cannot
        // be matched reliably as exact text.
        Assert.Equal(Math.Pow(1.35, 11), double.Parse(game.Get("OpponentData.opponentPower[100]")), 9);   // the last stage is in the last band
        Assert.Equal("696.96", game.Get("OpponentData.oppoenentGoldReward[3]"));
        // 59 × 1.32^9 is about 717.8, checked to six decimal places.
        Assert.Equal(59 * Math.Pow(1.32, 9), double.Parse(game.Get("OpponentData.opponentExpReward[10]")), 6);
    }

    [Fact]
    public void OpponentData_ServerNamesReplaceDefaults_ChallengeStagesTakeThePreviousBlocksLast()
    {
        using var game = new Game();
        // With isName set, OpponentStageNameSetting takes names from NetworkNameManager.ogerName.
        // ogerName[9] lands on opponentName[10], so server names are shifted by one against stage
        // numbers.
        string printed = game.Run("set NetworkNameManager.isName true", "set NetworkNameManager.ogerName[9] 고릴라",
            "call OpponentData.OpponentStageNameSetting");
        // Run returns the printed console output, so a thrown exception shows up as text here
        // rather than failing the test directly.
        Assert.DoesNotContain("Exception", printed);
        Assert.Equal("오우거 1", game.Get("OpponentData.opponentName[1]"));
        Assert.Equal("고릴라", game.Get("OpponentData.opponentName[10]"));
        Assert.Equal("베이스캠프", game.Get("OpponentData.challengeStageName[1]"));   // no block before stage 1
        // Challenge stage n shows the last opponent of the block before it: stage 2 shows opponent
        // 10, and stage 11 shows opponent 100.
        Assert.Equal("고릴라", game.Get("OpponentData.challengeStageName[2]"));
        Assert.Equal("오우거 100", game.Get("OpponentData.challengeStageName[11]"));
    }

    [Fact]
    public void Panels_OpenOneAtATime_AllPanelOffClosesAndEquips()
    {
        using var game = new Game();
        // Panel states print in index order, joined by " | ".
        Assert.StartsWith("active | inactive", game.Get("PanelOnOffManager.Panel"));   // the shop at start
        // PanelOnOff 3 activates index 3 only and shows the close button.
        game.Run("call PanelOnOffManager.PanelOnOff 3");
        Assert.StartsWith("inactive | inactive | inactive | active | inactive", game.Get("PanelOnOffManager.Panel"));
        Assert.Equal("active", game.Get("PanelOnOffManager.Xbtn"));
        // AllPanelOff also re-derives the sword flags from equipped_sword. Sword 12 sets
        // isEquipSword[2], as the assertion below shows.
        game.Run("set DataManager.data.equipped_sword 12", "call PanelOnOffManager.AllPanelOff");
        Assert.Equal(string.Join(" | ", Enumerable.Repeat("inactive", 10)), game.Get("PanelOnOffManager.Panel"));
        Assert.Equal("inactive", game.Get("PanelOnOffManager.PanelImage"));
        Assert.StartsWith("False | False | True | False", game.Get("DataManager.isEquipSword"));
        game.Run("call PanelOnOffManager.ShopPanelOpen");
        Assert.StartsWith("active | inactive", game.Get("PanelOnOffManager.Panel"));
    }

    [Fact]
    public void Panels_HardcoreKeepsThemOpen()
    {
        using var game = new Game();
        // In Hardcore mode AllPanelOff leaves the shop panel and its image open. The sword flag is
        // still set, here at index 0 for sword 12.
        game.Run("set GameManager.GameMode Hardcore", "set DataManager.data.equipped_sword 12", "call PanelOnOffManager.AllPanelOff");
        Assert.StartsWith("active | inactive", game.Get("PanelOnOffManager.Panel"));
        Assert.Equal("active", game.Get("PanelOnOffManager.PanelImage"));
        Assert.Equal("True", game.Get("DataManager.isEquipSword[0]"));
    }

    [Fact]
    public void ResultArm_FlagsAndArmOnOff()
    {
        using var game = new Game();
        // The win and lose flags are set independently, and IsWinLoseFalse clears both together.
        game.Run("call PlayerAnimController.IsWinTrue", "call PlayerAnimController.IsLoseTrue");
        Assert.Equal("True True", game.Get("PlayerAnimController.isWinAnim") + " " + game.Get("PlayerAnimController.isLoseAnim"));
        game.Run("call PlayerAnimController.IsWinLoseFalse");
        Assert.Equal("False False", game.Get("PlayerAnimController.isWinAnim") + " " + game.Get("PlayerAnimController.isLoseAnim"));
        // The Animator is fetched once, and its SFB integer is read after each arm call.
        var arm = PlayerAnimController.instance.GetComponent<UnityEngine.Animator>();
        // After 60 frames with the arm up, SFB reads 5. At the default stage RewardSource plays
        // nothing.
        game.Run("call PlayerAnimController.PlayerResultArmOn", "frames 60");
        Assert.Equal(5, arm.GetInteger("SFB"));
        Assert.Equal("0", game.Get("AudioManager.RewardSource.oneShots.Count"));   // no fireworks below the top stage
        game.Run("call PlayerAnimController.PlayerResultArmOff");
        Assert.Equal(0, arm.GetInteger("SFB"));
    }

    [Fact]
    public void ResultArm_FireworksAtTheTopStage_EveryHalfSecondUpToFive_StopWithTheArm()
    {
        using var game = new Game();
        // curser 100 is the top stage. The first ChallengeSuccess one-shot is already played
        // within 29 frames, before half a second has passed.
        game.Run("set DataManager.data.curser 100", "call PlayerAnimController.PlayerResultArmOn", "frames 29");
        Assert.Equal("1", game.Get("AudioManager.RewardSource.oneShots.Count"));
        Assert.Equal("ChallengeSuccess", game.Get("AudioManager.RewardSource.oneShots[0].name"));
        // 300 frames would allow ten half-second bursts, but the count stops at five.
        game.Run("frames 300");
        Assert.Equal("5", game.Get("AudioManager.RewardSource.oneShots.Count"));
        // Raising the arm again restarts the bursts: one plays at once and one at 30 frames,
        // giving 5 + 2 = 7. Turning the arm off stops any more over the following 120 frames.
        game.Run("call PlayerAnimController.PlayerResultArmOn", "frames 31", "call PlayerAnimController.PlayerResultArmOff", "frames 120");
        Assert.Equal("7", game.Get("AudioManager.RewardSource.oneShots.Count"));
    }

    [Fact]
    public void Camera_SizeEasesTowardTheModesTarget()
    {
        using var game = new Game();
        // Runs the setup and then one size update on the same game, so settings from earlier calls
        // stay in force.
        string Size(params string[] setup)
        {
            game.Run(setup);
            game.Run("call CameraManager.CameraSizeUpdate");
            return game.Get("CameraManager.Cam.orthographicSize");
        }
        game.Run("call CameraManager.CameraSizeSetting");
        Assert.Equal("4 7", game.Get("CameraManager.zoomOutLimit") + " " + game.Get("CameraManager.zoomInLimit"));
        // One frame from size 5 at 5 units per second gives 5 − 5/60 = 4.9166665.
        Assert.Equal("4.9166665", Size());                                     // zoomCheck 0: down by 5/s
        Assert.Equal("5", Size("set LevelManager.zoomCheck 1"));
        Assert.Equal("5", Size("set LevelManager.zoomCheck 2"));              // neither: unchanged
        // The rabbit challenge, dumbbell and dumbbell-try targets are reached in a single update
        // rather than eased.
        Assert.Equal("3.5", Size("set SpeedRabbitManager.ChallengeActivate true"));
        Assert.Equal("4.5", Size("set DumbbellPowerManager.DumbbellOnOff true"));
        Assert.Equal("2.5", Size("set DumbbellPowerManager.DumbbellTry 2"));
        // With the fight active, the size eases back up by 5/60, from 2.5 to 2.5833333.
        Assert.Equal("2.5833333", Size("set BjChallengeFightManager.Bj.Activate true"));   // the fight goes first
        // BjPhaseNum 1 moves the size straight to 5.
        Assert.Equal("5", Size("set LevelManager.BjPhaseNum 1"));
    }

    [Fact]
    public void CameraShake_JittersWhileOn_SettlesByTenthsWhenOff()
    {
        using var game = new Game();
        // While shaking, every sampled position stays within 0.075 units of the origin in x and y.
        game.Run("call CameraShake.ShakeOn");
        for (int i = 0; i < 20; i++)
        {
            game.Run("frames 1");
            var p = CameraShake.instance.transform.position;
            Assert.True(Math.Sqrt(p.x * p.x + p.y * p.y) <= 0.075f + 1e-6);
        }
        // After ShakeOff the position is set by hand to watch it settle. One frame moves x from
        // 0.3 to 0.2 and y prints as 0.00, and two more frames reach the origin.
        game.Run("call CameraShake.ShakeOff", "set CameraShake.transform.localPosition 0.3,-0.14,0", "frames 1");
        Assert.Equal("(0.20, 0.00, 0.00)", game.Get("CameraShake.transform.localPosition"));
        game.Run("frames 2");
        Assert.Equal("(0.00, 0.00, 0.00)", game.Get("CameraShake.transform.localPosition"));
    }

    [Fact]
    public void Background_FollowsThePhase_OutOfRangeKeepsTheOldSprite()
    {
        using var game = new Game();
        game.Run("set LevelManager.phaseNum 3", "call BgManager.BgUpdate");
        Assert.Equal("FightBgSprite3", game.Get("BgManager.FightBg"));
        Assert.Equal("DumbbellChallengeSprite", game.Get("BgManager.DumbbellChallenge"));
        // phaseNum 10 has no fight sprite, so BgUpdate leaves the phase 3 sprite shown.
        game.Run("set LevelManager.phaseNum 10", "call BgManager.BgUpdate");
        Assert.Equal("FightBgSprite3", game.Get("BgManager.FightBg"));
    }

    [Fact]
    public void CallIcons_FollowTrophiesSkillsEnergyAndPhase_OncePerSecond()
    {
        using var game = new Game();
        // These paths walk the state window's child indices to the trophy and skill reminder
        // objects.
        const string trophy = "StateWindowController.stateWindow.transform.children[1].children[7].children[5].gameObject";
        const string skill = "StateWindowController.stateWindow.transform.children[1].children[6].children[3].gameObject";
        // A trophy to collect, skill 4 with lock state 2 at level 11, energy 5 and phase 2 each
        // switch an icon on.
        game.Run("set DataManager.trophyGainAble 2", "set DataManager.skill_lock[4] 2", "set DataManager.skill_level[4] 11",
            "set LevelManager.RavEnegry 5", "set LevelManager.phaseNum 2", "frames 30");
        // After 30 frames nothing is refreshed yet. The icons update once per second, so the check
        // at 60 frames is the first to see them.
        Assert.Equal("inactive", game.Get(trophy));
        game.Run("frames 30");
        Assert.Equal("active active active active", string.Join(" ", game.Get(trophy), game.Get(skill),
            game.Get("CallIconManager.CallIconUpgrade"), game.Get("CallIconManager.CallIconDumbbell")));
        // Clearing trophies and energy, lowering skill 4 to level 10 and going back to phase 1
        // switches all four icons off after the next refresh.
        game.Run("set DataManager.trophyGainAble 0", "set DataManager.skill_level[4] 10", "set LevelManager.RavEnegry 0",
            "set LevelManager.phaseNum 1", "frames 60");
        Assert.Equal("inactive inactive inactive inactive", string.Join(" ", game.Get(trophy), game.Get(skill),
            game.Get("CallIconManager.CallIconUpgrade"), game.Get("CallIconManager.CallIconDumbbell")));
        // The achievement icon is active at the end, even with the other inputs cleared.
        Assert.Equal("active", game.Get("CallIconManager.CallIconAchieve"));
    }
}
