using UnityEngine;

public class a_GameData : MonoBehaviour
{
    public static a_GameData _instance;

    public bool[] isAchieveRewardGet = new bool[5];     // 업적마다 보상을 받았는지
    public int score;
    public int playerGem    // 보석은 PlayerManager.gem 하나
    {
        get { return (int)PlayerManager.instance.gem; }
        set { PlayerManager.instance.gem = value; }
    }
    public int max_Gem
    {
        get { return (int)PlayerManager.instance.gem; }
        set { PlayerManager.instance.gem = value; }
    }

    void Awake()
    {
        _instance = this;
    }
}
