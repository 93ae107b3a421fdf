using UnityEngine;

public class GameDataManager : MonoBehaviour
{
    public static GameDataManager instance;
    public float[] pcFloat = new float[46];     // [45] = daily_reward_status (받은 출석 보상 수)

    // 저장된 daily_reward_status (StatManager.PlayerTraitSave 가 저장)
    public int getPref_daily_reward
    {
        get { return PlayerPrefs.GetInt("daily_reward_status", 0); }
    }

    void Awake()
    {
        instance = this;
        pcFloat[45] = getPref_daily_reward;
    }
}
