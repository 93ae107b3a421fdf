/*
 * Drives the daily reward panel, the message banner and the my-info panel through Game commands
 * and checks what they print. Each test seeds saved prefs through the Game constructor, changes
 * fields or calls methods with set and call, lets time pass with frames, and reads values back
 * with Get or with pref. Each Game lives in a using block, so the engine loop is reset and the
 * save folder deleted when the test ends.
 */
using System.Linq;
using Xunit;

// Daily reward, messages, my info.
public class DailyMessageTests
{
    [Fact]
    public void DailyReward_PanelTogglesAndShowsTheRewards_ClaimsOnlyInOrder()
    {
        using var game = new Game();
        game.Run("call DailyRewardManager.DailyRewardPanelOnOff", "frames 1");
        Assert.Equal("active", game.Get("DailyRewardManager.DailyRewardPanel"));
        Assert.Equal("다이아 1 | 다이아 2 | 다이아 3 | 다이아 5 | 다이아 7 | 다이아 10 | 다이아 12", game.Get("DailyRewardManager.RewardText"));
        // The claims are made in the order 1, 3, 2, and the test expects exactly two of them to
        // count: two active check images and a saved status of 2, with the out-of-order claim 3
        // refused.
        game.Run("call DailyRewardManager.GetRewardBtn 1", "call DailyRewardManager.GetRewardBtn 3", "call DailyRewardManager.GetRewardBtn 2");
        Assert.Equal("active | active | inactive | inactive | inactive | inactive | inactive", game.Get("DailyRewardManager.CheckImage"));
        Assert.Equal("daily_reward_status = 2", game.Run("pref daily_reward_status").Trim());
        game.Run("call DailyRewardManager.DailyRewardPanelOnOff");
        Assert.Equal("inactive", game.Get("DailyRewardManager.DailyRewardPanel"));
    }

    [Fact]
    public void DailyReward_ContinuesFromTheSavedStatus_MinusOneBlocksEveryClaim()
    {
        using (var game = new Game("daily_reward_status 4"))
        {
            // With a saved status of 4, claim 4 is expected to leave check image 3 inactive, while
            // claim 5 marks image 4 and moves the saved status to 5.
            game.Run("call DailyRewardManager.GetRewardBtn 4", "call DailyRewardManager.GetRewardBtn 5");
            Assert.Equal("inactive active", game.Get("DailyRewardManager.CheckImage[3]") + " " + game.Get("DailyRewardManager.CheckImage[4]"));
            Assert.Equal("5", game.Get("GameDataManager.getPref_daily_reward"));
        }
        using (var game = new Game("daily_reward_status -1"))
        {
            // A saved status of -1 is expected to refuse claims at both 1 and 0, so the first
            // check image stays inactive and the status stays -1.
            game.Run("call DailyRewardManager.GetRewardBtn 1", "call DailyRewardManager.GetRewardBtn 0");
            Assert.Equal("inactive", game.Get("DailyRewardManager.CheckImage[0]"));
            Assert.Equal("-1", game.Get("GameDataManager.getPref_daily_reward"));
        }
    }

    [Fact]
    public void Message_KindsSetTextAndColour_FlagResetsAfterOnePlay()
    {
        using var game = new Game();
        // Kind 3 writes a fixed text and sets both animator bools, Message and Re.
        game.Run("call MessageManager.MessageOn 3");
        Assert.Equal("승리! 오우거 수집", game.Get("MessageManager.MessageText"));
        Assert.Equal("[Message, True] | [Re, True]", game.Get("MessageManager.Message.parameters"));
        game.Run("call MessageManager.MessageOn 9");
        Assert.Equal("승리! 오우거 수집", game.Get("MessageManager.MessageText"));   // unknown kind keeps the text
        game.Run("call MessageManager.MessageOn 0");
        Assert.Equal("RGBA(0.502, 0.502, 0.502, 1.000)", game.Get("MessageManager.MessageText.color"));
        // MessageError shows the given text in a different colour from kind 0. After 30 frames
        // Message is still set; the next 35 frames clear it while Re stays true.
        game.Run("call MessageManager.MessageError 연결_끊김", "frames 30");
        Assert.Equal("연결_끊김", game.Get("MessageManager.MessageText"));
        Assert.Equal("RGBA(0.000, 0.635, 0.620, 1.000)", game.Get("MessageManager.MessageText.color"));
        Assert.Equal("[Message, True] | [Re, True]", game.Get("MessageManager.Message.parameters"));
        game.Run("frames 35");
        Assert.Equal("[Message, False] | [Re, True]", game.Get("MessageManager.Message.parameters"));
    }

    [Fact]
    public void MyInfo_WritesEquipmentAndStatsOnlyWhileJoined()
    {
        using var game = new Game();
        game.Run("set InventoryManager.mySkinNumber 12", "set InventoryManager.myRelicNumber 4", "set InventoryManager.myGlove 2", "set InventoryManager.myBag 1",
            "set DataManager.instance.statGrade[12] 10", "set DataManager.instance.statGrade[44] 3", "frames 1");
        // The value is split out of Run instead of read with Get because the info text spans
        // several lines and Get keeps only the last printed line. Until the player has joined, the
        // text is expected to stay empty even though equipment and grades are set.
        Assert.Equal("", game.Run("get MyInfoManager.InfoText").Split(" = ")[1].Trim());
        game.Run("set NetworkManager.isJoin true", "frames 1");
        // Once joined, each slot is listed with its item name or 없음, and the power and chance
        // lines are printed with two decimals.
        Assert.Equal("장갑 민호\n가방 참견왕\n신발 없음\n시계 없음\n덤벨 나를 따르라 참견왕를 사용중입니다.\n오우거 민\n\n파워 : 16.90\n확률 : 3.80",
            game.Run("get MyInfoManager.InfoText").Split(" = ")[1].TrimEnd());
        Assert.Equal("basicItem2 | basicItem1 | basicItem0 | basicItem0", game.Get("MyInfoManager.ItemImage"));
        Assert.Equal("1 | 1 | 0 | 0", game.Get("MyInfoManager.ItemGradeText"));
        Assert.Equal("dumbbellImage12 | ouImage4", game.Get("MyInfoManager.RelicImage"));
        // The relic level text shows each grade plus one: 10 → 11 and 3 → 4.
        Assert.Equal("11 | 4", game.Get("MyInfoManager.RelicLvText"));
        game.Run("set DataManager.instance.statGrade[12] 19", "set DataManager.instance.statGrade[44] 6", "frames 1");
        // At grades 19 and 6 the lines show the top-level text in place of a number.
        Assert.EndsWith("파워 : 최대 레벨\n확률 : 최대 레벨", game.Run("get MyInfoManager.InfoText").TrimEnd());
        game.Run("set NetworkManager.isJoin false", "set InventoryManager.myGlove 0", "frames 1");
        // After leaving, the glove image stays basicItem2 even though myGlove is set to 0, because
        // the panel is written only while the player is joined.
        Assert.Equal("basicItem2", game.Get("MyInfoManager.ItemImage[0]"));
    }
}
