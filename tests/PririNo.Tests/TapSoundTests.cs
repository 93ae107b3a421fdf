/*
 * Drives screen taps, audio channels and gold-mode counting through Game commands. ScreenClick
 * checks the destruction gauge when kills exist, plays the click effect only while music is off,
 * and saves player data, so a later change is lost at restart. Each AudioManager play method is
 * checked to land on its own AudioSource. Each gold-mode count starts a routine that is still
 * running a second later.
 */
using Xunit;

// Screen tap, sound, gold mode.
public class TapSoundTests
{
    [Fact]
    public void ScreenClick_ChecksTheGauge_ClicksWithMusicOff_SavesForTheNextStart()
    {
        using var game = new Game();
        // Ten kills with music off make the gauge check set the state to 1 and play the click.
        // Level 7 is set before the click, so the save the click makes holds 7.
        game.Run("set IngameManager.training_curr_kill 10", "set AudioManager.isBGM false", "set SaveLoadManager.playerDB.Lv 7",
            "call ClickScreen.ScreenClick");
        Assert.Equal("1", game.Get("IngameManager.destructionGage_State"));
        Assert.Equal("ClickSFX", game.Get("AudioManager.clickSFXSource.oneShots[0].name"));
        // This change comes after the save and is never saved, so Restart brings back 7.
        game.Run("set SaveLoadManager.playerDB.Lv 3");
        game.Restart();
        Assert.Equal("7", game.Get("SaveLoadManager.playerDB.Lv"));
    }

    [Fact]
    public void ScreenClick_NoKillsOrMusicOn_NoGaugeCheckNoClick()
    {
        using var game = new Game();
        // A gauge maximum of 0 with no kills leaves the state at 0.
        game.Run("set IngameManager.destructionGage_Max 0", "call ClickScreen.ScreenClick");
        Assert.Equal("0", game.Get("IngameManager.destructionGage_State"));
        Assert.Equal("0", game.Get("AudioManager.clickSFXSource.oneShots.Count"));   // the music is on
    }

    [Fact]
    public void Sound_MusicSwitchesTrack_EachEffectOnItsChannel()
    {
        using var game = new Game();
        // A second PlayMusic call replaces the clip on the single BGM source and keeps it playing.
        game.Run("call AudioManager.PlayMusic AudioManager.MainBGM", "call AudioManager.PlayMusic AudioManager.FeverBGM");
        Assert.Equal("FeverBGM True", game.Get("AudioManager.BGMSource.clip.name") + " " + game.Get("AudioManager.BGMSource.isPlaying"));
        game.Run("call AudioManager.PlayEfx AudioManager.SelectEfx", "call AudioManager.PlayComSound", "call AudioManager.PanelEfx AudioManager.PanelOnEfx",
            "call AudioManager.PlayMessageEfx AudioManager.Message", "call AudioManager.PlayRewardEfx AudioManager.Coin01Efx",
            "call AudioManager.ExpGemRewardEfx AudioManager.ExpEfx", "call AudioManager.PlayGachaEfx AudioManager.GachaRoll");
        // PlayComSound adds UpgradeEfx to the effects source after SelectEfx.
        Assert.Equal("SelectEfx UpgradeEfx", game.Get("AudioManager.EfxSound.oneShots[0].name") + " " + game.Get("AudioManager.EfxSound.oneShots[1].name"));
        Assert.Equal("PanelOnEfx", game.Get("AudioManager.PanelSource.oneShots[0].name"));
        Assert.Equal("Message", game.Get("AudioManager.MessageSource.oneShots[0].name"));
        Assert.Equal("Coin01Efx", game.Get("AudioManager.RewardSource.oneShots[0].name"));
        Assert.Equal("ExpEfx", game.Get("AudioManager.ExpGemRewardSource.oneShots[0].name"));
        Assert.Equal("GachaRoll", game.Get("AudioManager.GachaEfxSource.oneShots[0].name"));
    }

    [Fact]
    public void GoldMode_EachCountAddsAnEndlessRoutine()
    {
        using var game = new Game();
        // The count is taken first, because startup already has routines running.
        int before = int.Parse(game.Get("EngineLoop.coroutines.Count"));
        // Sixty frames later both new routines are still registered, and isGoldMode is still
        // false.
        game.Run("call GoldModeManager.AddGoldModeCount", "call GoldModeManager.AddGoldModeCount", "frames 60");
        Assert.Equal(before + 2, int.Parse(game.Get("EngineLoop.coroutines.Count")));
        Assert.Equal("False", game.Get("GoldModeManager.isGoldMode"));
    }
}
