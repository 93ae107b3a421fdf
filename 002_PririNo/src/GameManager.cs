/*
 * Acts as the single shared game manager, exposing gold (saved in PlayerPrefs) and gems (held by
 * PlayerManager) as properties and keeping the per-level experience table in lvExp. Start fills
 * that table from LvExpDatas, or runs the keyboard cheat setup in test mode, and launches a
 * one-second play-time counter. GameWin pays the current stage's reward into gold and PlayerPrefs
 * experience, and UpdateExpGold then turns that experience into levels and refreshes the UI.
 * ResetGame returns PlayerManager's stats to their base values, and Update handles the test and
 * reload keys.
 */
using System.Collections;
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager instance = null;
    public double[] lvExp;
    public bool isTest;  //테스트 여부
    public GameObject TestText;

    public GameType GameMode = GameType.Normal;
    public double gold     // 골드는 PlayerPrefs "Gold" 에 저장된다 (유물 강화도 같은 값을 쓴다)
    {
        get { return PlayerPrefs.GetFloat("Gold"); }
        set { PlayerPrefs.SetFloat("Gold", (float)value); }
    }
    public double gem      // 보석은 PlayerManager.gem 하나
    {
        get { return PlayerManager.instance.gem; }
        set { PlayerManager.instance.gem = value; }
    }
    public string maxGoldnGem = "99999999999999";  // 골드/보석 최대치 (14자리, 단위 표시 개수와 같음)
    public string CommaFormat = "{0:f2}";
    public float FightGage;     // 팔씨름 게이지 (0 아래로 내려갈 수 있음)
    public float PlayerHp;
    public int currentPhase;    // 0 팔씨름, 1 훈련, 2 덤벨, 3 덤벨 카운트
    public int currentPlayerLv;
    public int currentStageCount = 1;   // 1부터 시작
    public int currentTraingTrack;
    public float dumbbellLiftUpSpeed;
    public int goldFeverCount;
    public int expFeverCount;
    public bool isGoldFever, isExpFever;
    public bool isAuto, isAdsBuffx2, isAdsExpGold;
    public bool isGameStart;
    public bool winCountUp;
    public bool plusMinusFirst, plusMinusSecond, plusMinusSecondTime, plusMinusThird, plusMinusFourth, plusMinusFifth;
    void Awake()
    {
        // Only the first instance is stored, so any later copy keeps running but is never reached
        // through instance.
        if (instance == null)
        {
            instance = this;
        }
    }

    void Start()
    {
        if (isTest)
        {
            KeyboardCheat();
        }
        else
        {
            // lvExp must be at least as long as LvExpSetting, or this copy throws an index error.
            for (int i = 0; i < LvExpDatas.instance.LvExpSetting.Length; i++)
            {
                lvExp[i] = LvExpDatas.instance.LvExpSetting[i];
            }
            Debug.Log("보석 " + PlayerManager.instance.gem);
        }

        StartCoroutine(PlayTime());
    }

    /// <summary>
    /// Fills the first 50 levels from the first three settings: indices 0–2 take entry 0, indices
    /// 3–5 take entry 1, and indices 6–49 take entry 2. This needs lvExp to have at least 50 slots.
    /// </summary>
    void LvExpSetting()
    {
        int entryIndex = 0;
        for (int i = 0; i < 50; i++)
        {
            if (i < 3)
            {
                entryIndex = 0;
            }
            else if (i < 6)
            {
                entryIndex = 1;
            }
            else
            {
                entryIndex = 2;
            }

            lvExp[i] = LvExpDatas.instance.LvExpSetting[entryIndex];
        }
    }

    IEnumerator PlayTime()
    {
        while (true)
        {
            // Runs once per second for as long as the coroutine lives. Each tick adds one to the
            // saved PlayCount and one to the in-memory playTime.
            PlayerPrefs.SetInt("PlayCount", PlayerPrefs.GetInt("PlayCount") + 1);
            PlayerManager.instance.playTime++;
            yield return YieldInstructionCache.WaitForSeconds(1.0f);
        }
    }

    public void GemCheck()
    {
        //게임 오버시 보석 초기화 
        foreach (ItemList itemList in ItemGetManager.instance.getItemList)
        {
            // Only the first item named "보석" is paid out on each call, because of the break below.
            if (itemList.itemName == "보석")
            {
                Debug.Log("보석을 얻었나요? " + itemList.gemValue + "개를 얻었습니다.");
                PlayerManager.instance.gem += itemList.gemValue;

                // Clearing the name stops a later GemCheck from paying out the same item again.
                itemList.itemName = null;
                break;
            }
        }
    }

    public void ResetGame()
    {
        //인게임 캐릭터 초기 상태값으로
        PlayerManager.instance.Atk = 1;
        PlayerManager.instance.lvUpExp = PlayerManager.instance.playerData.PlayerBaseLvExp;
        PlayerManager.instance.Lv = 1;
        PlayerManager.instance.Exp = 0;
        PlayerManager.instance.Hp = 10;
        PlayerManager.instance.maxHp = PlayerManager.instance.playerData.PlayerBaseMaxHp;
        PlayerManager.instance.hpRegen = 0;
        PlayerManager.instance.gem = 0;
        PlayerManager.instance.mag = 0;
        PlayerManager.instance.cri = 0;
        PlayerManager.instance.level = 0;
        PlayerManager.instance.attackSpeed = PlayerManager.instance.playerData.PlayerBaseAtkSpd;

        //무적 시간 끝났는지 확인, 제일 처음 시작할 때는 무적 상태가 아니기 때문에 ItemSlotManager로 gamestart 주기
        ItemSlotManager.instance.isImmunity = false;

        //탑승형 탈것 끝났는지 확인  
        VehicleControllButton.instance.Cancel();

        //버튼 삭제
        VehicleControllButton.instance.isActive(true);

        //스킬 리셋
        ItemGetManager.instance.ResetSkill();

        //(프리팹)파편 삭제
        HealObject[] healObjects = FindObjectsOfType<HealObject>();
        // Every HealObject in the scene is removed through its own Dest method.
        for (int i = 0; i < healObjects.Length; i++)
        {
            healObjects[i].Dest();
        }
    }

    /// <summary>
    /// 저장된 경험치/레벨(PlayerExp, PlayerLv)을 화면에 반영한다. 경험치가 lvExp[레벨] 이상이면 레벨업.
    /// </summary>
    public void UpdateExpGold()
    {
        int lv = PlayerPrefs.GetInt("PlayerLv");
        int exp = PlayerPrefs.GetInt("PlayerExp");
        // The lv + 1 bound keeps lv a valid index and lets the last entry act as a cap. The > 0
        // check stops the loop from spinning forever on a zero entry. For example, with lvExp =
        // [10, 20, …], lv 0 and exp 25, the loop gives exp 15 at lv 1 and then stops, since 15 <
        // 20.
        while (lv + 1 < lvExp.Length && lvExp[lv] > 0 && exp >= lvExp[lv])
        {
            exp -= (int)lvExp[lv];
            lv++;
        }
        PlayerPrefs.SetInt("PlayerLv", lv);
        PlayerPrefs.SetInt("PlayerExp", exp);
        currentPlayerLv = lv;
        SaveLoadManager.playerDB.Lv = lv;
        // This is the progress fraction toward the next level, such as 15 / 20 = 0.75. A zero
        // threshold gives 0 rather than dividing by zero.
        SaveLoadManager.playerDB.currentExp = lvExp[lv] > 0 ? (float)(exp / lvExp[lv]) : 0;
        UIManager.instance.LvTextUpdate();
        UIManager.instance.SliderSetting();
    }

    // 팔씨름 승리: 현재 상대의 골드/경험치 보상을 받고 다음 상대로
    public void GameWin()
    {
        isGameStart = false;
        PlayerAnimController.instance.IsWinTrue();
        AudioManager.instance.PlayEfx(AudioManager.instance.ChallengeSuccess);
        // The reward arrays are read at currentStageCount, which starts at 1. The reward is
        // therefore for the opponent just beaten, taken before the count advances.
        gold += System.Math.Floor(OpponentData.instance.oppoenentGoldReward[currentStageCount]);
        PlayerPrefs.SetInt("PlayerExp", PlayerPrefs.GetInt("PlayerExp") + (int)OpponentData.instance.opponentExpReward[currentStageCount]);
        UpdateExpGold();
        // Once the limit is reached, the count stays there, so the last opponent repeats.
        if (currentStageCount < OpponentData.instance.opponentLimit)
        {
            currentStageCount++;
        }
        // Runs after the increment so the sprite shows the next opponent.
        PlayerManager.instance.OpponentSpriteUpdate();
    }

    // 팔씨름 패배
    public void GameLose()
    {
        isGameStart = false;
        PlayerAnimController.instance.IsLoseTrue();
        AudioManager.instance.PlayEfx(AudioManager.instance.ChallengeFail);
    }

    public void ItemAddCheatBtn()
    {
        //치트키 눌러서 아이템 하나씩 추가해보기
        StartCoroutine(ItemGetManager.instance.ItemAddCheat());
    }

    void KeyboardCheat()
    {
        //( 적 하나씩 추가 후 강화 눌러서 수치 변화 있는지 확인해보기
        Debug.Log("KeyBoard");
        StartCoroutine(ItemGetManager.instance.ItemAddCheat());
        TestText.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        //치트
        if (isTest && Input.GetKeyDown(KeyCode.A))
        {
            // The else-if chain handles at most one key per frame.
            StartCoroutine(ItemGetManager.instance.ItemAddCheat());
        }
        else if (isTest && Input.GetKeyDown(KeyCode.S))
        {
            Time.timeScale = 0;   //정지
        }
        else if (isTest && Input.GetKeyDown(KeyCode.D))
        {
            Time.timeScale = 0.5f;  //느리게
        }
        else if (isTest && Input.GetKeyDown(KeyCode.F))
        {
            Time.timeScale = 1.0f;  //원래 속도
        }
        else if (isTest && Input.GetKeyDown(KeyCode.G))
        {
            PlayerManager.instance.gem += 10000;
        }
        else if (Input.GetKeyDown(KeyCode.R))
        {
            // R works outside test mode too, reloading lvExp from LvExpDatas in the same way Start
            // does.
            for (int i = 0; i < LvExpDatas.instance.LvExpSetting.Length; i++)
            {
                lvExp[i] = LvExpDatas.instance.LvExpSetting[i];
            }
            if (isTest)
            {
                Debug.Log("KeyBoard");
                StartCoroutine(ItemGetManager.instance.ItemAddCheat());
                TestText.SetActive(true);
            }
        }
    }
}
