/*
 * Starts a game with PlayCount 5 saved and runs two seconds of frames. It checks that startup
 * copies the level table, raises the saved PlayCount to 8 and fills the HUD texts.
 */
using Xunit;

public class StartTests
{
    [Fact]
    public void Start_RunsFramesAndShowsTheHud()
    {
        using var game = new Game("PlayCount 5");
        string printed = game.Run("frames 120");
        Assert.DoesNotContain("Exception", printed);
        // GameManager's lvExp must hold the same value as LvExpDatas at the sampled index 3.
        Assert.Equal(game.Get("LvExpDatas.instance.LvExpSetting[3]"), game.Get("GameManager.lvExp[3]"));
        Assert.Equal("PlayCount = 8", game.Run("pref PlayCount").Trim());
        Assert.Equal("Lv." + game.Get("SaveLoadManager.playerDB.Lv"), game.Get("UIManager.LvText"));
        Assert.Equal("0.00", game.Get("UIManager.GoldText"));
    }
}
