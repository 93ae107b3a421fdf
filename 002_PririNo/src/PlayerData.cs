using UnityEngine;

public class PlayerData : MonoBehaviour
{
    public static PlayerData Instance;

    // 캐릭터 기본 능력치 (GameManager.ResetGame 이 초기값으로 쓴다)
    public int PlayerBaseLvExp = 100;
    public int PlayerBaseMaxHp = 10;
    public float PlayerBaseAtkSpd = 1f;

    // 저장 기록은 DataManager 의 data 와 같은 것
    public Player player
    {
        get { return DataManager.instance.data; }
    }

    void Awake()
    {
        Instance = this;
    }
}
