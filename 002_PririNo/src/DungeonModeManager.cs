using UnityEngine;

public class DungeonModeManager : MonoBehaviour
{
    public static DungeonModeManager instance;

    void Awake()
    {
        instance = this;
    }

    //최대 체력: 현재 레벨의 체력 + 유물로 더해진 체력
    public float CalculatePlayerHp()
    {
        return (float)(Database.ExpEntityActions[GameManager.instance.currentPlayerLv].hp + PlayerManager.instance.playerMaxHpSum);
    }
}
