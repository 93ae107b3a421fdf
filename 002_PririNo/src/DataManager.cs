using UnityEngine;

/// <summary>
/// 씬이 바뀌어도 남는 데이터 관리자. data 는 저장되는 플레이어 기록이다.
/// </summary>
public class DataManager : MonoBehaviour
{
    public static DataManager instance;

    public Player data = new Player();
    public string user_name = "";

    public int bossBonus = 10;                      // 보물감지 단계마다 보스 보상 배수
    public float superCriticalTimeBonus = 0.5f;     // 지속시간 단계마다 늘어나는 초

    // [0] 은 비용 기준값, [n] 은 n 단계의 초당 사냥 수 (단계 100 까지)
    public double[] upgradeCPM = new double[]
    {
        10, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19,
        20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 36, 37, 38, 39,
        40, 41, 42, 43, 44, 45, 46, 47, 48, 49, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59,
        60, 61, 62, 63, 64, 65, 66, 67, 68, 69, 70, 71, 72, 73, 74, 75, 76, 77, 78, 79,
        80, 81, 82, 83, 84, 85, 86, 87, 88, 89, 90, 91, 92, 93, 94, 95, 96, 97, 98, 99,
        100
    };
    // [0] 기본 확률이자 비용 기준값, [1] 단계마다 더하는 값 (x 0.1)
    public double[] upgradeCriticalProbability = new double[] { 1, 0.1 };

    // 덤벨 스킨 0..39, 오우거 유물은 40 부터
    public int[] statGrade = new int[46];

    // 스킬 8 개: 잠금 상태 (2 = 열림), 레벨, 최대 레벨
    public int[] skill_lock = new int[8];
    public int[] skill_level = new int[8];
    public int[] skill_max_level = new int[] { 10, 10, 10, 10, 10, 10, 10, 10 };

    public int trophyGainAble;
    public int limitTrophyGainAble;

    // 종류마다 장비 10 개, 0 번을 장착한 상태로 시작
    public bool[] isEquipSword = new bool[10] { true, false, false, false, false, false, false, false, false, false };
    public bool[] isEquipCloak = new bool[10] { true, false, false, false, false, false, false, false, false, false };
    public bool[] isEquipSkin = new bool[10] { true, false, false, false, false, false, false, false, false, false };
    public bool[] isEquipAcc = new bool[10] { true, false, false, false, false, false, false, false, false, false };

    void Awake()
    {
        if (!instance)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
            // 저장된 옵션 (AudioManager.OptionsVolumeSave)
            data.Language = PlayerPrefs.GetInt("Language", data.Language);
            data.BGMSound = PlayerPrefs.GetInt("BGMSound", data.BGMSound);
            data.EfxSound = PlayerPrefs.GetInt("EfxSound", data.EfxSound);
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public void UnequipAll(bool[] isEquip)
    {
        for (int i = 0; i < isEquip.Length; i++)
        {
            isEquip[i] = false;
        }
    }
}
