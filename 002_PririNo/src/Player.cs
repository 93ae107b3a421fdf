/// <summary>
/// 저장되는 플레이어 기록. DataManager.instance.data 와 PlayerData.Instance.player 가 같은 기록이다.
/// </summary>
[System.Serializable]
public class Player
{
    public int Language = 0;        // 0 한국어, 그 외 English
    public int BGMSound = 10;       // 0..10
    public int EfxSound = 1;        // 0 이면 끔
    public int GemSubText = 1;      // 0 이면 끔
    public int MaxStage = 100;      // 마지막 스테이지
    public int curser = 1;          // 현재 스테이지
    public int playerGem            // 보석은 PlayerManager.gem 하나
    {
        get { return (int)PlayerManager.instance.gem; }
        set { PlayerManager.instance.gem = value; }
    }
    public int playerCoin;
    public int playerCash;
    // 장비 번호는 종류별로 10, 20, 30, 40 부터 시작
    public int equipped_sword = 10;
    public int equipped_cloak = 20;
    public int equipped_skin = 30;
    public int equipped_accessories = 40;
}
