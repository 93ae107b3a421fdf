/*
 * Runs a five-slot upgrade panel. Each frame, Update refreshes unlock overlays and labels,
 * recomputes every slot's gold cost from its saved degree, then repaints button texts and sprites,
 * so the panel is rebuilt from SaveLoadManager.playerDB every frame. UpgradeBtn spends gold for
 * one slot, raises its degree and recomputes the matching stat from DataManager tables. Awake
 * copies three button sprites from UIManager, and most number labels go through
 * UIManager.ChangeNumber, so UIManager must be initialised first. Slot i unlocks at player level i
 * × 30.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradeManager : MonoBehaviour
{
    public static UpgradeManager instance;
    Sprite BtnWhite;
    Sprite BtnRed;
    Sprite BtnYellow;


    public Text[] NameText;
    public Text[] InfoText01;
    public Text[] InfoText02;
    public Text[] BtnText;
    public Image[] BtnImage;


    /// <summary>
    /// Display names for slots 0–4. Start copies them into NameText, and UpdateText later
    /// overwrites those labels with step numbers.
    /// </summary>
    [HideInInspector]
    public string[] UpgradeName = new string[5]
    { "사냥 조력자(일반)" , "주무기 업그레이드(크리티컬)",  "보물 감지(보스)", "보조무기(슈퍼크리티컬 발동) ", "(슈퍼크리티컬 발동)보조무기 연장" };

    [HideInInspector]
    public string[] UpgradeInfo = new string[5]
    { "초당 사냥", "크리티컬 발동 확률 + 데미지 " , "보스 처치보상", "슈퍼크리티컬 발동 확률 + 데미지", "슈퍼크리티컬 기본시"};


    /// <summary>
    /// Per-slot held flag. It is set on button down and cleared on release or by AllBoolFalse.
    /// </summary>
    private bool[] isUpgradeBtnDown = new bool[5] { true, true , true, true , true};
    private int btnNum;
    public GameObject[] LcokImage;
    public Text[] LockText;
    /// <summary>
    /// Cost growth base for slot 0. Slots 1 and 3 grow by upgradeProbabilityPow instead.
    /// </summary>
    float upgradePow = 1.55f;
    float upgradeProbabilityPow = 2.3f;
    public int superCriticalGemCost = 30;
    /// <summary>
    /// Each slot starts at 1 until the first UpdateUpgradeCost. Update then recomputes all costs
    /// every frame.
    /// </summary>
    private double[] upgradeCost = new double[5] { 1, 1, 1, 1, 1 };

    public Text[] LockFrameText;


    private void Awake()
    {
        instance = this;
        // Requires UIManager.instance to be set already, so UIManager's Awake must have run;
        // otherwise these lines throw.
        BtnWhite = UIManager.instance.BtnWhite;
        BtnRed = UIManager.instance.BtnRed;
        BtnYellow = UIManager.instance.BtnYellow;
    }
    void Start()
    {
        UpgradeNameInfoSetting();
        // Slot i is locked while Lv < i × 30, so slot 0 is never locked here and slot 4 needs
        // level 120. Start only switches overlays on; UpdateText only switches them off.
        for (int i = 0; i < 5; i++)
        {
            if(SaveLoadManager.playerDB.Lv < i * 30)
            {
                LcokImage[i].SetActive(true);
            }
        }
    }


    void UpgradeNameInfoSetting()
    {
        for (int i = 0; i < 3; i++)
        {
            NameText[i].text = UpgradeName[i];
            InfoText01[i].text = UpgradeInfo[i];
        }
        NameText[3].text = UpgradeName[3];
        InfoText01[3].text = UpgradeInfo[3];
        NameText[4].text = UpgradeName[4];
        InfoText01[4].text = UpgradeInfo[4];
    }


    /// <summary>
    /// Costs grow geometrically with each slot's degree and are floored to whole gold. Slots 0, 1
    /// and 3 cost 1 at degree 0. Slot 2 costs 97 × 8^degree (97, 776, 6208), and slot 4 costs 103 ×
    /// 3^degree (103, 309, 927). Slot 3 takes its base from the critical-probability table, as slot
    /// 1 does.
    /// </summary>
    public void UpdateUpgradeCost()
    {
        if (SaveLoadManager.playerDB.CPMDegree == 0)
        {
            upgradeCost[0] = 1;
        }
        else
        {
            upgradeCost[0] = System.Math.Floor(System.Math.Pow(upgradePow, SaveLoadManager.playerDB.CPMDegree) *
                DataManager.instance.upgradeCPM[0]);
        }
        if (SaveLoadManager.playerDB.CriticalDegree == 0)
        {
            upgradeCost[1] = 1;
        }
        else
        {
            upgradeCost[1] = System.Math.Floor(System.Math.Pow(upgradeProbabilityPow, SaveLoadManager.playerDB.CriticalDegree) *
                DataManager.instance.upgradeCriticalProbability[0]);
        }
        upgradeCost[2] = System.Math.Floor(System.Math.Pow(8, SaveLoadManager.playerDB.BossBounsDegree) * 97);
        if (SaveLoadManager.playerDB.SuperCriticalProbabilityDegree == 0)
        {
            upgradeCost[3] = 1;
        }
        else
        {
            upgradeCost[3] = System.Math.Floor(System.Math.Pow(upgradeProbabilityPow, SaveLoadManager.playerDB.SuperCriticalProbabilityDegree) *
                DataManager.instance.upgradeCriticalProbability[0]);
        }
        upgradeCost[4] = System.Math.Floor(System.Math.Pow(3, SaveLoadManager.playerDB.SuperCriticalTimeDegree) * 103);
    }

    /// <summary>
    /// Does nothing if gold is below the slot's current cost. Otherwise the cost is deducted, the
    /// degree rises, the stat is recomputed from the new degree and the labels are rewritten. The
    /// next frame's UpdateUpgradeCost then prices the following step.
    /// </summary>
    public void UpgradeBtn(int num)
    {
        if (GameManager.instance.gold >= upgradeCost[num])
        {
            GameManager.instance.gold -= upgradeCost[num];
            if (num == 0)
            {
                ++SaveLoadManager.playerDB.CPMDegree;
                // CPM is looked up by degree in upgradeCPM, so the table needs an entry for every
                // degree the player can reach.
                SaveLoadManager.playerDB.CPM = DataManager.instance.upgradeCPM[SaveLoadManager.playerDB.CPMDegree];
                NameText[0].text = (SaveLoadManager.playerDB.CPMDegree + 1).ToString() + "단계 업그레이드";
                InfoText02[0].text = "초당 " + UIManager.instance.ChangeNumber((SaveLoadManager.playerDB.CPMDegree * DataManager.instance.upgradeCPM[2]).ToString()) + " 사냥";
                InfoText01[0].text = "초당 " + UIManager.instance.ChangeNumber(SaveLoadManager.playerDB.CPM.ToString()) + " 사냥";
                // When the next displayed step is 100 (CPMDegree 99), the format becomes "{0:f" +
                // (99 / 100 + 2) + "}". Integer division makes that "{0:f2}".
                if (SaveLoadManager.playerDB.CPMDegree + 1 == 100)
                {
                    GameManager.instance.CommaFormat = "{0:f" + (SaveLoadManager.playerDB.CPMDegree / 100 + 2).ToString() + "}";
                }
            }

            else if (num == 1)
            {
                ++SaveLoadManager.playerDB.CriticalDegree;
                // Probability is degree × table[1] × 0.1 + table[0], rounded to three places.
                // Combo damage is that same value × 1000.
                SaveLoadManager.playerDB.criticalProbability = System.Math.Round(SaveLoadManager.playerDB.CriticalDegree * DataManager.instance.upgradeCriticalProbability[1] * 0.1f + DataManager.instance.upgradeCriticalProbability[0], 3);
                SaveLoadManager.playerDB.criticalComboDamage = (float)(System.Math.Round(SaveLoadManager.playerDB.CriticalDegree * DataManager.instance.upgradeCriticalProbability[1] * 0.1f + DataManager.instance.upgradeCriticalProbability[0], 3) * 1000);
                NameText[1].text = (SaveLoadManager.playerDB.CriticalDegree + 1).ToString() + "단계 크리티컬";
                // The next-step preview adds 0.1 to the current value, rather than recomputing it
                // for degree + 1.
                InfoText02[1].text = (System.Math.Round(SaveLoadManager.playerDB.CriticalDegree * DataManager.instance.upgradeCriticalProbability[1] * 0.1f + DataManager.instance.upgradeCriticalProbability[0] + 0.1f, 3) * 100).ToString() + "% + " + (System.Math.Round(SaveLoadManager.playerDB.CriticalDegree * DataManager.instance.upgradeCriticalProbability[1] * 0.1f + DataManager.instance.upgradeCriticalProbability[0] + 0.1f, 3) * 1000).ToString() + "%";
                InfoText01[1].text = (System.Math.Round(SaveLoadManager.playerDB.criticalProbability, 3) * 100).ToString() + "% + " + (System.Math.Round(SaveLoadManager.playerDB.CriticalDegree * DataManager.instance.upgradeCriticalProbability[1] * 0.1f + DataManager.instance.upgradeCriticalProbability[0], 3) * 1000).ToString() + "%";

            }

            else if (num == 2)
            {
                ++SaveLoadManager.playerDB.BossBounsDegree;
                // The boss bonus is linear: degree × bossBonus.
                SaveLoadManager.playerDB.bossStageBonus = SaveLoadManager.playerDB.BossBounsDegree * DataManager.instance.bossBonus;
                NameText[2].text = (SaveLoadManager.playerDB.BossBounsDegree + 1).ToString() + "단계 보물감지";
                InfoText02[2].text = "보스 처치보상" + (SaveLoadManager.playerDB.BossBounsDegree + 1) * 10 + "배";
                InfoText01[2].text = "보스 처치보상" + SaveLoadManager.playerDB.bossStageBonus + "배";
            }

            else if (num == 3)
            {
                ++SaveLoadManager.playerDB.SuperCriticalProbabilityDegree;
                // Uses the same formula and table as the critical upgrade, driven by
                // SuperCriticalProbabilityDegree instead.
                SaveLoadManager.playerDB.superCriticalProbability = System.Math.Round(SaveLoadManager.playerDB.SuperCriticalProbabilityDegree * DataManager.instance.upgradeCriticalProbability[1] * 0.1f + DataManager.instance.upgradeCriticalProbability[0], 3);
                SaveLoadManager.playerDB.superCriticalComboDamage = (float)(System.Math.Round(SaveLoadManager.playerDB.SuperCriticalProbabilityDegree * DataManager.instance.upgradeCriticalProbability[1] * 0.1f + DataManager.instance.upgradeCriticalProbability[0], 3) * 1000);
                NameText[3].text = (SaveLoadManager.playerDB.SuperCriticalProbabilityDegree + 1).ToString() + "단계 슈퍼크리티컬 발동";
                InfoText02[3].text = (System.Math.Round(SaveLoadManager.playerDB.SuperCriticalProbabilityDegree * 0.000073f + (System.Math.Round(SaveLoadManager.playerDB.SuperCriticalProbabilityDegree * DataManager.instance.upgradeCriticalProbability[1] * 0.1f + DataManager.instance.upgradeCriticalProbability[0], 3)) + 0.0001f, 7) * 100).ToString() + "% + " +
                    System.Math.Round(SaveLoadManager.playerDB.SuperCriticalProbabilityDegree * 73 +
                    (System.Math.Round(SaveLoadManager.playerDB.SuperCriticalProbabilityDegree * DataManager.instance.upgradeCriticalProbability[1] * 0.1f + DataManager.instance.upgradeCriticalProbability[0], 3) * 1000) + 10, 2).ToString() + "%";
                InfoText01[3].text = (System.Math.Round(SaveLoadManager.playerDB.superCriticalProbability * 0.0001, 7) * 100).ToString() + "%" + " + " +
                    System.Math.Round((System.Math.Round(SaveLoadManager.playerDB.SuperCriticalProbabilityDegree * 0.000073f, 7) *
                    SaveLoadManager.playerDB.superCriticalProbability) + (System.Math.Round(SaveLoadManager.playerDB.SuperCriticalProbabilityDegree * 0.000073f, 5)), 2).ToString() + "%";
            }
            else if (num == 4)
            {
                ++SaveLoadManager.playerDB.SuperCriticalTimeDegree;
                // The duration bonus is degree × superCriticalTimeBonus. Both labels add a base of
                // 3 seconds.
                SaveLoadManager.playerDB.superCriticalTimeBonus = SaveLoadManager.playerDB.SuperCriticalTimeDegree * DataManager.instance.superCriticalTimeBonus;
                NameText[4].text = (SaveLoadManager.playerDB.SuperCriticalTimeDegree + 1).ToString() + "단계 지속시간";
                InfoText02[4].text = (SaveLoadManager.playerDB.SuperCriticalTimeDegree * DataManager.instance.superCriticalTimeBonus + 3).ToString() + "초";
                InfoText01[4].text = SaveLoadManager.playerDB.superCriticalTimeBonus + 3 + "초";
            }

        }

    }

    /// <summary>
    /// Clears every held flag, whereas IsUpgradeBtnUp clears only the flag at btnNum.
    /// </summary>
    public void AllBoolFalse()
    {
        for (int i = 0; i < 5; i++)
        {
            isUpgradeBtnDown[i] = false;
        }
    }

    void UpdateUpgradeContinue()
    {
    }
    /// <summary>
    /// Pointer-down handler. It remembers the slot, marks it held, and schedules
    /// UpdateUpgradeContinue 0.1 s later; IsUpgradeBtnUp cancels that pending call.
    /// </summary>
    public void IsUpgradeBtnDownBtn(int num)
    {
        btnNum = num;
        IsUpgradeBtnDownTrue();
        Invoke("UpdateUpgradeContinue", 0.1f);
    }

    void IsUpgradeBtnDownTrue()
    {
        // Every pass writes the same entry, so only isUpgradeBtnDown[btnNum] changes.
        for (int i = 0; i < 5; i++)
        {
            isUpgradeBtnDown[btnNum] = true;
        }
    }

    public void IsUpgradeBtnUp()
    {
        CancelInvoke("UpdateUpgradeContinue");
        for (int i = 0; i < 5; i++)
        {
            isUpgradeBtnDown[btnNum] = false;
        }
    }
    /// <summary>
    /// Writes six button labels, so BtnText and BtnImage need at least six entries; index 5 is the
    /// gem-priced super-critical button. Slot 3's cost is printed as the raw double, not through
    /// ChangeNumber. Each button turns red or yellow while its GameManager plusMinus flag is set,
    /// and white otherwise.
    /// </summary>
    void UpdateUpgradePanelText()
    {
        BtnText[0].text = "강화하기 (" + UIManager.instance.ChangeNumber(upgradeCost[0].ToString()) + " G)";
        BtnText[1].text = "강화하기 (" + UIManager.instance.ChangeNumber(upgradeCost[1].ToString()) + " G)";
        BtnText[2].text = "강화하기 (" + UIManager.instance.ChangeNumber(upgradeCost[2].ToString()) + " G)";
        BtnText[3].text = "강화하기 (" + upgradeCost[3] + " G)";        
        BtnText[4].text = "강화하기 (" + UIManager.instance.ChangeNumber(upgradeCost[4].ToString()) + " G)";

        BtnText[5].text = "강화하기 (" + superCriticalGemCost + " Gem)";


        if (GameManager.instance.plusMinusFirst)
        {
            BtnImage[0].sprite = BtnRed;
        }
        else
        {
            BtnImage[0].sprite = BtnWhite;
        }
        if (GameManager.instance.plusMinusSecondTime)
        {
            BtnImage[5].sprite = BtnRed;
        }
        else
        {
            BtnImage[5].sprite = BtnWhite;
        }
   
    


        if (GameManager.instance.plusMinusSecond)
        {
            BtnImage[1].sprite = BtnYellow;
        }
        else
        {
            BtnImage[1].sprite = BtnWhite;
        }
        
      

        if (GameManager.instance.plusMinusThird)
        {
            BtnImage[2].sprite = BtnRed;

        }
        else
        {
            BtnImage[2].sprite = BtnWhite;
        }
        
        if (GameManager.instance.plusMinusFourth)
        {
            BtnImage[3].sprite = BtnRed;
        }
        else
        {
            BtnImage[3].sprite = BtnWhite;
        }
        
      

        if (GameManager.instance.plusMinusFifth)
        {
            BtnImage[4].sprite = BtnYellow;
        }
        else
        {
            BtnImage[4].sprite = BtnWhite;
        }
      
    }

    public void UpdateText()
    {
        // Branches are checked from the highest threshold down; slot i unlocks at level i × 30,
        // as in Start.
        if(SaveLoadManager.playerDB.Lv >= 120)
        {
            // Overlays are only switched off in this method, never back on.
            LockFrameText[0].gameObject.SetActive(false);
            LockFrameText[1].gameObject.SetActive(false);
            LockFrameText[2].gameObject.SetActive(false);
            LockFrameText[3].gameObject.SetActive(false);
            LockFrameText[4].gameObject.SetActive(false);
            LockText[0].gameObject.SetActive(false);
            LockText[1].gameObject.SetActive(false);
            LockText[2].gameObject.SetActive(false);
            LockText[3].gameObject.SetActive(false);
            LockText[4].gameObject.SetActive(false);
            LcokImage[0].SetActive(false);
            LcokImage[1].SetActive(false);
            LcokImage[2].SetActive(false);
            LcokImage[3].SetActive(false);
            LcokImage[4].SetActive(false);
        }
        else if(SaveLoadManager.playerDB.Lv >= 90)
        {
            LockFrameText[0].gameObject.SetActive(false);
            LockFrameText[1].gameObject.SetActive(false);
            LockFrameText[2].gameObject.SetActive(false);
            LockFrameText[3].gameObject.SetActive(false);
            LockFrameText[4].gameObject.SetActive(false);
            LockText[0].gameObject.SetActive(false);
            LockText[1].gameObject.SetActive(false);
            LockText[2].gameObject.SetActive(false);
            LockText[3].gameObject.SetActive(false);
            LcokImage[0].SetActive(false);
            LcokImage[1].SetActive(false);
            LcokImage[2].SetActive(false);
            LcokImage[3].SetActive(false);
        }
        else if (SaveLoadManager.playerDB.Lv >= 60)
        {
            LockFrameText[0].gameObject.SetActive(false);
            LockFrameText[1].gameObject.SetActive(false);
            LockFrameText[2].gameObject.SetActive(false);
            LockFrameText[3].gameObject.SetActive(false);
            LockText[0].gameObject.SetActive(false);
            LockText[1].gameObject.SetActive(false);
            LockText[2].gameObject.SetActive(false);
            LcokImage[0].SetActive(false);
            LcokImage[1].SetActive(false);
            LcokImage[2].SetActive(false);
        }
        else if (SaveLoadManager.playerDB.Lv >= 30)
        {
            // In every band below 120, LockFrameText hides one more slot than LockText and
            // LcokImage. At level 30–59, for example, frames 0–2 are hidden but only lock texts
            // and images 0–1.
            LockFrameText[0].gameObject.SetActive(false);
            LockFrameText[1].gameObject.SetActive(false);
            LockFrameText[2].gameObject.SetActive(false);
            LockText[0].gameObject.SetActive(false);
            LockText[1].gameObject.SetActive(false);
            LcokImage[0].SetActive(false);
            LcokImage[1].SetActive(false);
        }
        else if (SaveLoadManager.playerDB.Lv >= 0)
        {
            LockFrameText[0].gameObject.SetActive(false);
            LockFrameText[1].gameObject.SetActive(false);
            LockText[0].gameObject.SetActive(false);
            LcokImage[0].SetActive(false);
        }

        // Labels show the next step number, which is degree + 1.
        NameText[0].text = (SaveLoadManager.playerDB.CPMDegree + 1).ToString() + "단계 업그레이드";
        NameText[1].text = (SaveLoadManager.playerDB.CriticalDegree + 1).ToString() + "단계 크리티컬";
        NameText[2].text = (SaveLoadManager.playerDB.BossBounsDegree + 1).ToString() + "단계 보물감지";
        NameText[3].text = (SaveLoadManager.playerDB.SuperCriticalProbabilityDegree + 1).ToString() + "단계 슈퍼크리티컬 발동";
        NameText[4].text = (SaveLoadManager.playerDB.SuperCriticalTimeDegree + 1).ToString() + "단계 지속시간";
        //슈퍼크리티컬 젬버튼
        if(BtnText[5].text[0] == '1' && BtnText[5].text[1] == '8')
        {
            // Reached only when the sixth label begins with "18". The check reads two characters,
            // so the label must hold at least two. UpdateUpgradePanelText runs after this in
            // Update and rewrites BtnText[5] in the same frame.
            BtnText[5].text = "슈퍼크리티컬 획득 (1 GEM)";
        }


        //업그레이드 텍스트박스
        InfoText02[0].text = "초당 " + UIManager.instance.ChangeNumber((SaveLoadManager.playerDB.CPMDegree * DataManager.instance.upgradeCPM[2]).ToString()) + " 사냥";
        // ChangeNumber receives decimal strings here. Inputs under four characters come back with
        // two decimals, and longer ones are grouped by character count with the decimal point
        // counted.
        InfoText02[1].text = UIManager.instance.ChangeNumber((System.Math.Round(SaveLoadManager.playerDB.CriticalDegree * DataManager.instance.upgradeCriticalProbability[1] * 0.1f + DataManager.instance.upgradeCriticalProbability[0] + 0.1f, 3) * 100).ToString()) + "% + " + UIManager.instance.ChangeNumber((System.Math.Round(SaveLoadManager.playerDB.CriticalDegree * DataManager.instance.upgradeCriticalProbability[1] * 0.1f + DataManager.instance.upgradeCriticalProbability[0] + 0.1f, 3) * 1000).ToString()) + "%";
        // Next-step preview: (degree + 1) × bossBonus.
        InfoText02[2].text = "보스 처치보상" + UIManager.instance.ChangeNumber(((SaveLoadManager.playerDB.BossBounsDegree + 1) * DataManager.instance.bossBonus).ToString()) + "배";
        InfoText02[3].text = UIManager.instance.ChangeNumber((System.Math.Round(SaveLoadManager.playerDB.SuperCriticalProbabilityDegree * 0.000073f + (System.Math.Round(SaveLoadManager.playerDB.SuperCriticalProbabilityDegree * DataManager.instance.upgradeCriticalProbability[1] * 0.1f + DataManager.instance.upgradeCriticalProbability[0], 3)) + 0.0001f, 7) * 100).ToString()) + "% + " +
                    UIManager.instance.ChangeNumber(System.Math.Round(SaveLoadManager.playerDB.SuperCriticalProbabilityDegree * 73 +
                    (System.Math.Round(SaveLoadManager.playerDB.SuperCriticalProbabilityDegree * DataManager.instance.upgradeCriticalProbability[1] * 0.1f + DataManager.instance.upgradeCriticalProbability[0], 3) * 1000) + 10, 2).ToString()) + "%";
        // Next-step duration: degree × superCriticalTimeBonus + 3 seconds.
        InfoText02[4].text = UIManager.instance.ChangeNumber((SaveLoadManager.playerDB.SuperCriticalTimeDegree * DataManager.instance.superCriticalTimeBonus + 3).ToString()) + "초";
    }

    private void Update()
    {
        // Order matters: costs are recomputed before the panel text prints them, and the panel
        // text runs last, so its button labels are what stay on screen.
        UpdateText();
        UpdateUpgradeCost();
        UpdateUpgradePanelText();
    }

    
}
