using UnityEngine;

public class PlayerNetwork : MonoBehaviour
{
    public static PlayerNetwork instance;

    void Awake()
    {
        instance = this;
    }

    //골드 부족 안내
    public void SpawnText()
    {
        MessageManager.instance.MessageError("골드가 부족합니다.");
    }

    /// <summary>
    /// 두 번째 유물 레벨당 최대 체력 +0.4% (UpdateRelicBuff와 같은 비율), 레벨 1이 기본.
    /// </summary>
    public void PlayerMaxHpSum()
    {
        double baseHp = Database.ExpEntityActions[GameManager.instance.currentPlayerLv].hp;
        PlayerManager.instance.playerMaxHpSum = baseHp * (ItemManager.instance.relicLv02 - 1) * 0.004;
    }
}
