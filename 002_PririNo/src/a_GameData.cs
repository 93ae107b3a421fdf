using UnityEngine;

public class a_GameData : MonoBehaviour
{
    public static a_GameData _instance;

    public bool[] isAchieveRewardGet = new bool[5];     // 업적마다 보상을 받았는지
    public int score;
    public int playerGem;
    public int max_Gem;

    void Awake()
    {
        _instance = this;
    }
}
