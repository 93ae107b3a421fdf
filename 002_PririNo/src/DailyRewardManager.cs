using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System.Numerics;

public class DailyRewardManager : MonoBehaviour
{
    public static DailyRewardManager instance;								

    public GameObject DailyRewardPanel;
    public GameObject AdsBtn;
    public GameObject AdsCheckImage;

    public Text[] RewardText;
    public Text[] DayText;
    public GameObject[] CheckImage;

    int[] dailyReward;														// 일일 보상 배열

    public Text NameText;
    public Text AdsBtnText;
    // Start is called before the first frame update

    private void Awake()
    {
        instance = this;

    }
    void Start()
    {
        // Seven entries, one per attendance day; Update reads this array, so it must be filled
        // before the first Update.
        dailyReward = new int[7];                                           // 변수 초기화
        dailyReward[0] = 1;
        dailyReward[1] = 2;
        dailyReward[2] = 3;
        dailyReward[3] = 5;
        dailyReward[4] = 7;
        dailyReward[5] = 10;
        dailyReward[6] = 12;
    }

    void RewardSetting()
    {
    }
    #region UPDATE_DAILY_REWARD_PANEL_TEXT
    void UpdateDailyRewardPanelText()											// 일일보상 패널 업데이트 텍스트
    {
        // Runs every frame from Update, so all seven labels are rewritten each frame; RewardText
        // needs at least seven entries.
        for (int i = 0; i < 7; i++) { RewardText[i].text = "다이아 " + dailyReward[i]; }

    }
    #endregion 

    #region BUTTON
    public void DailyRewardPanelOnOff()											// 일일 보상 패널 온오프
    {
        if (DailyRewardPanel.gameObject.activeSelf == false)
        {
            DailyRewardPanel.gameObject.SetActive(true);
        }
        else if (DailyRewardPanel.gameObject.activeSelf == true)
        {
            DailyRewardPanel.gameObject.SetActive(false);
        }
    }


    public void GetRewardBtn(int num)											// 출석 버튼 클릭
    {
        // The loop runs exactly once, with i = num - 1, so a button passing day 1..7 maps to index
        // 0..6; num outside that range indexes past CheckImage.
        for (int i = num - 1; i < num; i++)
        {
            RewardSetting();													// 보상 셋팅
            // A stored value of -1 blocks every claim.
            if (GameDataManager.instance.getPref_daily_reward == -1) { }
            else
            {
                // daily_reward_status = 가지고 있는 보상 순번, i = 이전 버튼 선택 번호
                // daily_reward_status 가 i 보다 적을 경우 진행 불가 ( 보상 순서대로 얻을 수 있게 셋팅 )
                if (GameDataManager.instance.getPref_daily_reward == i) // daily_reward_status
                {
                    if (i == 0)
                    {
                        CheckImage[i].SetActive(true);

                        // Incrementing pcFloat[45] advances the stored count by one, then
                        // PlayerTraitSave persists it immediately.
                        GameDataManager.instance.pcFloat[45]++;   // daily_reward_status
                        StatManager.instance.PlayerTraitSave();
                    }
                    else
                    {
                        CheckImage[i].SetActive(true);

                        GameDataManager.instance.pcFloat[45]++;  // daily_reward_status
                        StatManager.instance.PlayerTraitSave();
                    }
                }
            }
        }
    }
    #endregion 

    #region ADDS_REWARD_BTN
    public void AdsRewardBtn()														// 출석 광고 보기 버튼
    {
    }
    #endregion

    void Update()
    {
        UpdateDailyRewardPanelText();
    }
}
