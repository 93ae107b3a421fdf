/*
 * Builds the challenge ladder's per-grade data, loads each player's nine opponent levels from
 * PlayerPrefs and redraws the challenge panel from them. BJSetting drives the whole sequence: it
 * sizes the arrays to gradeCount, fills power and gem rewards, loads levels, fills names and
 * colours, then paints the panel, so each step finds the arrays the earlier ones made. Levels live
 * both in bjLv and in PlayerPrefs under the user name plus a per-opponent suffix, and the bj01Lv
 * to bj09Lv properties keep the two in step on every write. UpdateBjChallengePanel also leaves a
 * critical power and chance in two public fields.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds per-player progress on the ladder of challenge opponents and fills the challenge panel
/// from it. BJSetting must run before the panel is updated, since it allocates the data arrays to
/// gradeCount.
/// </summary>
public class BJChallengeManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to this component, so other scripts reach it through this field.
    /// </summary>
    public static BJChallengeManager instance;
    [SerializeField] private Sprite BtnWhite;
    [SerializeField] private Sprite BtnYellow;
    
    public double[] bjPower;
    public int[] bjGemReward;
    public int bjLimit;
    public string[] bjName;
    public Color[] BjSkinColor;
    public Color[] BjGradeColor;
    /// <summary>
    /// bjCriticalPower and bjCriticalProbability are rewritten on every pass of
    /// UpdateBjChallengePanel, so afterwards they hold the values for the last slot that loop
    /// visited.
    /// </summary>
    public float bjCriticalPower;
    public float bjCriticalProbability;

    public Image[] BgImage;
    public Image[] BjImage;
    public Image[] BtnImage;
    public Sprite[] BjSprite;
    public Text[] BjNameText;
    public Text[] GemRewardText;
    public Text[] BtnText;
    public GameObject[] LockFrame;
    private string[] GradeName;

    /// <summary>
    /// gradeCount sizes every array made in BJSetting. BjDataSetting's tables have 13 entries and
    /// GetBjLv touches nine levels, so it has to lie between 9 and 13, and the UI arrays need at
    /// least that many slots.
    /// </summary>
    public int gradeCount;
    [HideInInspector] public int[] bjLv;

    /// <summary>
    /// Each property reads one bjLv slot, and its setter also saves the value to PlayerPrefs under
    /// the user name followed by that opponent's key, so one assignment both updates memory and
    /// persists it.
    /// </summary>
    public int bj01Lv
    {
        get { return bjLv[0]; }
        set { bjLv[0] = value; PlayerPrefs.SetInt(DataManager.instance.user_name+"BJ01Lv", value); }
    }
    public int bj02Lv
    {
        get { return bjLv[1]; }
        set { bjLv[1] = value; PlayerPrefs.SetInt(DataManager.instance.user_name+"BJ02Lv", value); }
    }
    public int bj03Lv
    {
        get { return bjLv[2]; }
        set { bjLv[2] = value; PlayerPrefs.SetInt(DataManager.instance.user_name+"BJ03Lv", value); }
    }
    public int bj04Lv
    {
        get { return bjLv[3]; }
        set { bjLv[3] = value; PlayerPrefs.SetInt(DataManager.instance.user_name+"BJ04Lv", value); }
    }
    public int bj05Lv
    {
        get { return bjLv[4]; }
        set { bjLv[4] = value; PlayerPrefs.SetInt(DataManager.instance.user_name+"BJ05Lv", value); }
    }
    public int bj06Lv
    {
        get { return bjLv[5]; }
        set { bjLv[5] = value; PlayerPrefs.SetInt(DataManager.instance.user_name+"BJ06Lv", value); }
    }
    public int bj07Lv
    {
        get { return bjLv[6]; }
        set { bjLv[6] = value; PlayerPrefs.SetInt(DataManager.instance.user_name+"BJ07Lv", value); }
    }
    public int bj08Lv
    {
        get { return bjLv[7]; }
        set { bjLv[7] = value; PlayerPrefs.SetInt(DataManager.instance.user_name+"BJ08Lv", value); }
    }
    public int bj09Lv
    {
        get { return bjLv[8]; }
        set { bjLv[8] = value; PlayerPrefs.SetInt(DataManager.instance.user_name+"BJ09Lv", value); }
    }

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
    }

    /// <summary>
    /// Order matters here: bjLv must exist before GetBjLv writes through the properties, and bjName
    /// and BjGradeColor must be filled before UpdateBjChallengePanel reads them.
    /// </summary>
    public void BJSetting()
    { 
        bjPower = new double[gradeCount];
        bjGemReward = new int[gradeCount];
        bjLimit = gradeCount;
        bjLv = new int[gradeCount];
        BjDataSetting();
        GetBjLv();

        GradeName = new string[4];
        GradeName[0] = "EASY";
        GradeName[1] = "NORMAL";
        GradeName[2] = "HARD";
        GradeName[3] = "MASTER";

        bjName = new string[gradeCount];
        BjSkinColor = new Color[gradeCount];
        BjGradeColor = new Color[gradeCount];

        BjNameGradeSetting();
        UpdateBjChallengePanel();
    }

    public void BjNameGradeSetting()
    {
        for (int i = 0; i < gradeCount; i++)
        {
            // Each name is the fixed prefix plus a 1-based number, so index 0 gets the prefix
            // followed by 1.
            bjName[i] = "벤치 " + (i + 1).ToString();
            if(i < gradeCount)
                switch (i) {
                    // Grades come in bands of three: indices 0 to 2, 3 to 5 and 6 to 8. An index
                    // of 9 or more matches no case and keeps the default Color, transparent black.
                    case int n when i < 3:
                        BjSkinColor[i] = Color.white;
                        break;
                    case int n when i < 6:
                        BjSkinColor[i] = Color.yellow;
                        break;
                    case int n when i < 9:
                        BjSkinColor[i] = Color.cyan;
                        break;
                }

            if (i < gradeCount)
                switch (i)
                {
                    case int n when i < 3:
                        BjGradeColor[i] = Color.gray;
                        break;
                    case int n when i < 6:
                        // The middle band's grade colour is a tan given as 0–255 channel values
                        // scaled to Unity's 0–1 range.
                        BjGradeColor[i] = new Color(200f / 255f, 150f / 255f, 100f / 255f);
                        break;
                    case int n when i < 9:
                        BjGradeColor[i] = Color.red;
                        break;
                }
        }
    }

    private void BjDataSetting()
    {
        // The power and reward tables pair up by index. Grade 0 takes the HRdigits result for 500
        // as its power and 30 as its gem reward, while grade 12 takes the result for 1000000 and
        // 3000.
        double[] p = {
            TrainingTimeManager.instance.HRdigits(500),
            TrainingTimeManager.instance.HRdigits(1000),
            TrainingTimeManager.instance.HRdigits(1500),
            TrainingTimeManager.instance.HRdigits(2500),
            TrainingTimeManager.instance.HRdigits(5000),
            TrainingTimeManager.instance.HRdigits(10000),
            TrainingTimeManager.instance.HRdigits(25000),
            TrainingTimeManager.instance.HRdigits(50000),
            TrainingTimeManager.instance.HRdigits(100000),
            TrainingTimeManager.instance.HRdigits(150000),
            TrainingTimeManager.instance.HRdigits(250000),
            TrainingTimeManager.instance.HRdigits(500000),
            TrainingTimeManager.instance.HRdigits(1000000)
        };
        int[] r = { 30, 50, 80, 100, 150, 300, 500, 700, 900, 1300, 1800, 2400, 3000 };

        // Only the first gradeCount entries are copied, and a gradeCount above 13 would index past
        // both tables.
        for (int i = 0; i < gradeCount; i++)
        {
            bjPower[i] = p[i];
            bjGemReward[i] = r[i];
        }
    }

    public void GetBjLv()
    {
        // A missing BJ01Lv key returns the -1 default, which marks a profile with no saved ladder.
        // All nine keys are then seeded with 0 so the reads below find values; only the first key
        // is checked.
        if (PlayerPrefs.GetInt(DataManager.instance.user_name+"BJ01Lv", -1) == -1)
        {
            PlayerPrefs.SetInt(DataManager.instance.user_name+"BJ01Lv", 0);
            PlayerPrefs.SetInt(DataManager.instance.user_name + "BJ02Lv", 0);
            PlayerPrefs.SetInt(DataManager.instance.user_name + "BJ03Lv", 0);
            PlayerPrefs.SetInt(DataManager.instance.user_name + "BJ04Lv", 0);
            PlayerPrefs.SetInt(DataManager.instance.user_name + "BJ05Lv", 0);
            PlayerPrefs.SetInt(DataManager.instance.user_name + "BJ06Lv", 0);
            PlayerPrefs.SetInt(DataManager.instance.user_name + "BJ07Lv", 0);
            PlayerPrefs.SetInt(DataManager.instance.user_name + "BJ08Lv", 0);
            PlayerPrefs.SetInt(DataManager.instance.user_name + "BJ09Lv", 0);
        }
        // Loading through the properties writes each value straight back to the same PlayerPrefs
        // key, so the stored data is unchanged.
        bj01Lv = PlayerPrefs.GetInt(DataManager.instance.user_name + "BJ01Lv");
        bj02Lv = PlayerPrefs.GetInt(DataManager.instance.user_name + "BJ02Lv");
        bj03Lv = PlayerPrefs.GetInt(DataManager.instance.user_name + "BJ03Lv");
        bj04Lv = PlayerPrefs.GetInt(DataManager.instance.user_name + "BJ04Lv");
        bj05Lv = PlayerPrefs.GetInt(DataManager.instance.user_name + "BJ05Lv");
        bj06Lv = PlayerPrefs.GetInt(DataManager.instance.user_name + "BJ06Lv");
        bj07Lv = PlayerPrefs.GetInt(DataManager.instance.user_name + "BJ07Lv");
        bj08Lv = PlayerPrefs.GetInt(DataManager.instance.user_name + "BJ08Lv");
        bj09Lv = PlayerPrefs.GetInt(DataManager.instance.user_name + "BJ09Lv");
    }

    public void SetBjLv()
    {
        // Writes all nine in-memory levels back under the same keys the property setters use.
        PlayerPrefs.SetInt(DataManager.instance.user_name + "BJ01Lv", bj01Lv);
        PlayerPrefs.SetInt(DataManager.instance.user_name + "BJ02Lv", bj02Lv);
        PlayerPrefs.SetInt(DataManager.instance.user_name + "BJ03Lv", bj03Lv);
        PlayerPrefs.SetInt(DataManager.instance.user_name + "BJ04Lv", bj04Lv);
        PlayerPrefs.SetInt(DataManager.instance.user_name + "BJ05Lv", bj05Lv);
        PlayerPrefs.SetInt(DataManager.instance.user_name + "BJ06Lv", bj06Lv);
        PlayerPrefs.SetInt(DataManager.instance.user_name + "BJ07Lv", bj07Lv);
        PlayerPrefs.SetInt(DataManager.instance.user_name + "BJ08Lv", bj08Lv);
        PlayerPrefs.SetInt(DataManager.instance.user_name + "BJ09Lv", bj09Lv);
    }

    /// <summary>
    /// Level 0 is the first unbeaten opponent, 1 is the one to challenge now, and anything higher
    /// is defeated. The loop stops after the first 0, so later entries are left as they are.
    /// </summary>
    public void UpdateBjChallengePanel()
    {

        // Take bjLv {2,1,0,...}. Slot 0 is defeated and shows its own opponent. Slot 1 is level 1
        // and shows opponent 2 with a challenge button. Slot 2 is 0, so the later slots are
        // cleared and locked and the loop then breaks.
        for (int i = 0; i < bjLv.Length; i++)
        {

            if (bjLv[i] == 0)
            {
                // For each later slot j+1 this clears its background, name and image. On every
                // pass it also lights slot i, re-applies slot 0's name and sprite, turns LockFrame
                // 0 off and turns every other LockFrame on. When i is the last index the body
                // never runs.
                for (int j = i; j < bjLv.Length - 1; j++)
                {
                    BgImage[i].color = new Color32(255, 255, 0, 255);
                    BgImage[j+1].color = Color.clear;

                    LockFrame[0].SetActive(false);
                    for (int k = 1; k < gradeCount; k++)
                        LockFrame[k].SetActive(true);

                    BjNameText[0].text = bjName[0];
                    BjNameText[0].color = BjGradeColor[0];
                    BjImage[0].color = Color.white;
                    BjImage[0].sprite = BjSprite[0];

                    BjNameText[j + 1].text = "";
                    BjImage[j + 1].color = Color.clear;
                }
            }
            else if (bjLv[i] == 1 && i < bjLv.Length - 1)
            {
                // Level 1 shows the next opponent's name and sprite through i+1; the last grade
                // has no next one and shows its own, as below.
                BgImage[i].color = new Color32(255, 255, 0, 255);
                BgImage[i+1].color = new Color32(255, 255, 0, 255);
                BjNameText[i].text = bjName[i + 1];
                BjNameText[i].color = BjGradeColor[i + 1];
                BjImage[i].color = Color.white;
                BjImage[i].sprite = BjSprite[i + 1];
            }
            else
            {
                BgImage[i].color = new Color32(255, 255, 0, 255);
                BjNameText[i].text = bjName[i];
                BjNameText[i].color = BjGradeColor[i];
                BjImage[i].color = Color.white;
                BjImage[i].sprite = BjSprite[i];
            }

            
            // Once the last grade has a nonzero level the whole ladder is cleared, so every lock
            // frame is hidden.
            if (i == gradeCount - 1 && bjLv[i] != 0)
                for (int k = 0; k < gradeCount; k++)
                    LockFrame[k].SetActive(false);


            GemRewardText[i].text = bjGemReward[i].ToString();
            // Level 0 gives a white button and critical 2 at 0.05. Level 1 gives a yellow
            // challenge button and 3 at 0.1. Level 2 or more gives a yellow button with grey text
            // and 4 at 0.25. With {2,1,0,...} the loop stops on slot 2, leaving 2 and 0.05.
            if (bjLv[i] == 0)
            {
                bjCriticalPower = 2f;
                bjCriticalProbability = 0.05f;
                BtnImage[i].sprite = BtnWhite;
                BtnText[i].text = "<size=60>보기";
                BtnText[i].color = Color.black;
            }
            else if(bjLv[i] == 1)
            {
                bjCriticalPower = 3f;
                bjCriticalProbability = 0.1f;
                BtnImage[i].sprite = BtnYellow;
                BtnText[i].text = "<size=45>도전하기";
                BtnText[i].color = Color.black;
            }
            else
            {
                bjCriticalPower = 4f;
                bjCriticalProbability = 0.25f;
                BtnImage[i].sprite = BtnYellow;
                BtnText[i].text = "<size=45>방어성공!";
                BtnText[i].color = Color.gray;
            }
            // Stopping here makes the first unbeaten slot the last one drawn, so no slot after it
            // gets a button or reward text.
            if (bjLv[i] == 0) break;
        }
    }
}
