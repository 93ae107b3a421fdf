using UnityEngine;

public class StatManager : MonoBehaviour
{
    public static StatManager instance;

    void Awake()
    {
        instance = this;
    }

    public void PlayerTraitSave()
    {
        PlayerPrefs.SetInt("daily_reward_status", (int)GameDataManager.instance.pcFloat[45]);
        PlayerPrefs.Save();
    }
}
