/*
 * Drives the main screen HUD. It formats gold and gem totals with power-of-thousand suffixes,
 * shrinks the floating gain labels, eases the fight and HP gauges toward values read from
 * GameManager, and runs the timed fever effect. Awake publishes the component through the static
 * instance. Start then sets up repeating invokes: gold/gem text every 0.3 s, gain-label shrink
 * every 0.05 s, and gauges every 0.5 s, so most refreshes run on timers rather than every frame.
 * AddFeverCount starts the FeverMode coroutine, whose isFever flag keeps its sprite-cycling and
 * effect-moving coroutines looping until it clears. ChangeNumber is public, and UpgradeManager
 * reuses it for its cost and stat labels.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIManager : MonoBehaviour
{
    public static UIManager instance;

    public Sprite BtnBlue;
    public Sprite BtnRed;
    public Sprite BtnGreen;
    public Sprite BtnYellow;
    public Sprite BtnWhite;
    public Sprite BtnGray;

    public Slider ExpSlider;
    public Slider FeverSlider;
    public Transform ExpAddAmountTextTransfom;
    public Transform GoldAddAmountTextTransform;
    public Text ExpAddAmountText;
    public Text GoldAddAmountText;
    public Text LvText;
    public Text GoldText;
    public Text GemText;
    public Text GemSubText;

    public Slider PlayerHpSlider;
    public Slider FightGageSlider;

    public Text FightSliderText;
    public Text PlayerHpSldierText;

    /// <summary>
    /// Full-health fill colour. Update blends from it toward the exhausted colour once the HP
    /// slider is at or below 0.4.
    /// </summary>
    private Color HpSliderOriginalColor = new Color(0, 255f / 255f, 28f / 255f);
    private Color HpSliderExhaustedColor = new Color(230f / 255f, 11f / 255f, 3f / 255f);
    public Image HpSliderFillColor;
    public GameObject AutoBtn;
    public GameObject AdsBuffx2Btn;
    public GameObject AdsGoldExpBtn;

    public Image AutoBtnSlider;
    public Image AdsBuffx2BtnSlider;
    public Image AdsGoldExpBtnSlider;
    public Image FeverSliderFill;

    public Text ChallengeBtnText;
    public Text DumbbellChallengeBtnText;
    public Text BjChallengeBtnText;

    public Image ChallengeBtnImage;
    public Image DumbbellChallengeBtnImage;
    public Image BjChallengeBtnImage;

    public Sprite ChallengeBtnSprite;
    public Sprite GiveUpSprite;
    public Sprite BjChallengeBtnSprite;
    /// <summary>
    /// Fever gauge fill colour. Its alpha of 126/255 (about 0.49) is the level UiFadeIn fades up
    /// to.
    /// </summary>
    private Color feverColor = new Color(21f / 255f, 255f / 255f, 0, 126 / 255f);

    public Sprite[] FeverEffectSprite;
    public SpriteRenderer FeverImage;
    public GameObject FeverEffectObj;
    /// <summary>
    /// Maximum of the fever slider, applied in ExpFeverSliderUpdate.
    /// </summary>
    public int feverMaxCount = 200;
    /// <summary>
    /// True only during FeverMode's 3.5 s active phase. The sprite and effect coroutines loop while
    /// it is set, and AddFeverCount will not start a second FeverMode while it is true.
    /// </summary>
    public bool isFever = false;
    /// <summary>
    /// Alternates between 1 and 2 on each non-boss AddFeverCount call. The call that finds it at 2
    /// is the one that may start fever.
    /// </summary>
    public int feverBuff = 1;
    /// <summary>
    /// Suffix for each power of 1000, indexed by the group count ChangeNumber computes. Index 0
    /// means no suffix.
    /// </summary>
    string[] unit = { "", "K", "M", "B", "t", "q", "Q", "s", "S", "O", "N", "d", "U", "D" };
    public Text[] BtnText;
    public GameObject buyKeyFunc;
    public GameObject buyChestsFunc;

    // 일일 보상 확인용 저장값 (PlayerPrefs)
    public int pref_month
    {
        // PlayerPrefs.GetInt returns 0 for a key that was never saved, so on first run all three
        // of these properties read 0.
        get { return PlayerPrefs.GetInt("pref_month"); }
        set { PlayerPrefs.SetInt("pref_month", value); }
    }
    public int pref_day
    {
        get { return PlayerPrefs.GetInt("pref_day"); }
        set { PlayerPrefs.SetInt("pref_day", value); }
    }
    public int pref_isDaily
    {
        get { return PlayerPrefs.GetInt("pref_isDaily"); }
        set { PlayerPrefs.SetInt("pref_isDaily", value); }
    }
    private void Awake()
    {
        // UpgradeManager.Awake reads sprites through this reference, so this Awake has to run
        // before that one.
        instance = this;
    }
    void Start()
    {
        LvText.text = "Lv." + SaveLoadManager.playerDB.Lv.ToString();
        LvTextUpdate();
        ExpFeverSliderUpdate();

        // Gold and gem text refresh every 0.3 s, starting immediately. The gain-label shrink below
        // ticks every 0.05 s.
        InvokeRepeating("UpdateGoldGemText", 0f, 0.3f);
        HpSliderFillColor.color = HpSliderOriginalColor;
        InvokeRepeating("AddAmountTextScaleUpdate", 0f, 0.05f);
        UpdateChallengeBtnText();
        UpdateAdsUiBtnSliderUpdate();
    }


    public void LvTextUpdate()
    {
        LvText.text = "Lv." + SaveLoadManager.playerDB.Lv.ToString();
    }


    /// <summary>
    /// Experience is shown as a fraction with maximum 1, so currentExp is expected to lie between 0
    /// and 1.
    /// </summary>
    public void SliderSetting()
    {
        ExpSlider.maxValue = 1;
        ExpSlider.value = SaveLoadManager.playerDB.currentExp;
    }

    void ExpFeverSliderUpdate()
    {
        FeverSlider.maxValue = feverMaxCount;
        // The fight and HP gauges ease toward their targets every 0.5 s from here on. A later
        // call replaces the repeating invoke instead of adding another.
        CancelInvoke("FightPlayerHpOpponentHpSliderUpdate");
        InvokeRepeating("FightPlayerHpOpponentHpSliderUpdate", 0.5f, 0.5f);

        FightGageSlider.GetComponent<Slider>().maxValue = 1;
        // A negative fight gauge is shown as an empty bar instead of a negative value.
        if (GameManager.instance.FightGage < 0)
        {
            FightGageSlider.GetComponent<Slider>().value = 0;
        }
        else
        {
            FightGageSlider.GetComponent<Slider>().value = GameManager.instance.FightGage;
        }
    }

    /// <summary>
    /// Outside boss stages, every second call starts FeverMode unless it is already running. In
    /// boss stages the toggle is reset to 1, so no fever starts. The resulting feverRewardCount (1,
    /// 2 or 3) is then added to whichever gold and exp fever counters are active.
    /// </summary>
    public void AddFeverCount()
    {      
        int feverRewardCount = 1;
        if (BossStageManager.instance.isBossStage == false)
        {
            if (feverBuff == 1)
            {
                feverBuff = 2;
            }
            else
            {

                if (!isFever)
                {
                    StartCoroutine("FeverMode");
                }
                feverBuff = 1;
            }

            // The second check can override this one. With both fevers on and goldFeverCount 50
            // the reward is 3, but at goldFeverCount 0 both checks pass and it ends as 2.
            if (GameManager.instance.isGoldFever && GameManager.instance.isExpFever && GameManager.instance.goldFeverCount <= 100)
            {
                feverRewardCount = 3;
            }
            if ((GameManager.instance.isGoldFever || GameManager.instance.isExpFever) && GameManager.instance.goldFeverCount <= 0)
            {
                feverRewardCount = 2;
            }
        }
        else
        {
            feverBuff = 1;
            if ((GameManager.instance.isGoldFever || GameManager.instance.isExpFever) && GameManager.instance.goldFeverCount <= 0)
            {
                feverRewardCount = 2;
            }
        }

        if (GameManager.instance.isGoldFever)
        {
            GameManager.instance.goldFeverCount += feverRewardCount;
        }
        if (GameManager.instance.isExpFever)
        {
            GameManager.instance.expFeverCount += feverRewardCount;
        }
    }


    /// <summary>
    /// Sequence: set the flag, start the sprite, fade and effect coroutines, then wait 3.5 s.
    /// Clearing the flag ends the sprite and effect loops. The fever image then fades at 1.5 alpha
    /// per second, about 0.67 s from full, before it is hidden and the slider, effect position and
    /// first sprite are reset.
    /// </summary>
    IEnumerator FeverMode()
    {
        isFever = true;
        // TapManager is notified on entry and again on exit, each time after isFever has changed.
        TapManager.instance.FeverModePerspecitveSetting();
        FeverImage.gameObject.SetActive(true);
        FeverImage.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        StartCoroutine("TeverModeSpriteChange");
        StartCoroutine("UiFadeIn");

        RainbowUI.instance.FeverMode();
        // The effect starts at x = 0 and moves right 2 units per second while active, about 7
        // units over the 3.5 s phase. It is parked at x = −7.5 when fever ends.
        FeverEffectObj.transform.localPosition = new Vector3(0, -5f, 0);
        FeverEffectObj.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        StartCoroutine("FeverSkillVfxMove");

        yield return new WaitForSeconds(3.5f);
        isFever = false;
        TapManager.instance.FeverModePerspecitveSetting();

        StartCoroutine("UiFadeOut");
        // Lowers alpha each frame until it goes below zero, so the image is fully transparent
        // before it is deactivated.
        while (FeverImage.GetComponent<SpriteRenderer>().color.a >= 0)
        {
            FeverImage.GetComponent<SpriteRenderer>().color -= new Color(0, 0, 0, 1.5f * Time.deltaTime);
            yield return null;
        }
        FeverImage.gameObject.SetActive(false);
        FeverSlider.value = 0;
        FeverEffectObj.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        FeverEffectObj.transform.localPosition = new Vector3(-7.5f, -5f, 0);
        FeverImage.sprite = FeverEffectSprite[0];
    }

    // 피버 중 이펙트 스프라이트를 차례로 바꿈
    IEnumerator TeverModeSpriteChange()
    {
        // i wraps by modulo, so with four sprites the order is 0, 1, 2, 3, 0, and so on. The array
        // needs at least one sprite, and the loop ends within 0.1 s of isFever clearing.
        for (int i = 0; isFever; i = (i + 1) % FeverEffectSprite.Length)
        {
            FeverImage.sprite = FeverEffectSprite[i];
            yield return YieldInstructionCache.WaitForSeconds(0.1f);
        }
    }

    // 피버 게이지 색을 투명에서 feverColor 까지 서서히 나타냄
    IEnumerator UiFadeIn()
    {
        // Alpha rises by Time.deltaTime each frame, so reaching 126/255 takes about half a second.
        // The final assignment then sets the exact target colour.
        for (float a = 0; a < feverColor.a; a += Time.deltaTime)
        {
            FeverSliderFill.color = new Color(feverColor.r, feverColor.g, feverColor.b, a);
            yield return null;
        }
        FeverSliderFill.color = feverColor;
    }

    // 피버 게이지 색을 투명해질 때까지 서서히 지움
    IEnumerator UiFadeOut()
    {
        // Starts from the fill's current alpha, so a fade-out that begins partway through a
        // fade-in still ends at zero.
        for (float a = FeverSliderFill.color.a; a > 0; a -= Time.deltaTime)
        {
            FeverSliderFill.color = new Color(feverColor.r, feverColor.g, feverColor.b, a);
            yield return null;
        }
        FeverSliderFill.color = new Color(feverColor.r, feverColor.g, feverColor.b, 0);
    }

    // 피버 동안 이펙트를 시작 위치에서 오른쪽으로 움직이며 서서히 나타냄 (끝나면 FeverMode 가 되돌림)
    IEnumerator FeverSkillVfxMove()
    {
        SpriteRenderer vfx = FeverEffectObj.GetComponent<SpriteRenderer>();
        while (isFever)
        {
            // Alpha climbs 1 per second and is capped at 1, so the effect is fully visible after
            // about a second of fever.
            FeverEffectObj.transform.localPosition += new Vector3(2f * Time.deltaTime, 0, 0);
            vfx.color = new Color(1, 1, 1, Mathf.Min(1, vfx.color.a + Time.deltaTime));
            yield return null;
        }
    }

    void UpdateGoldGemText()
    {
        // Gold and gem go through their ToString form, so ChangeNumber works on the character
        // string rather than the number.
        GoldText.text = ChangeNumber(GameManager.instance.gold.ToString());
        GemText.text = ChangeNumber(GameManager.instance.gem.ToString());
    }


    /// <summary>
    /// Each tick shrinks a label by 0.1 per axis and sets its y to −15 / scale. From scale 1.0 it
    /// goes to 0.9 (y ≈ −16.7), and so on down to about 0.5 (y ≈ −30). The next tick, finding the
    /// scale at or below 0.5, snaps it to zero scale at the origin, where it stays until its scale
    /// is raised above 0.5.
    /// </summary>
    void AddAmountTextScaleUpdate()
    {
        if (GoldAddAmountTextTransform.localScale.x <= 0.5f || GoldAddAmountTextTransform.localScale.y <= 0.5f)
        {
            GoldAddAmountTextTransform.localScale = Vector3.zero;
            GoldAddAmountTextTransform.localPosition = Vector3.zero;
        }
        else
        {
            GoldAddAmountTextTransform.localScale -= new Vector3(0.1f, 0.1f);
            GoldAddAmountTextTransform.localPosition = new Vector3(0, -15f * 1 / GoldAddAmountTextTransform.localScale.x);
        }
        if (ExpAddAmountTextTransfom.localScale.x <= 0.5f || ExpAddAmountTextTransfom.localScale.y <= 0.5f)
        {
            ExpAddAmountTextTransfom.localScale = Vector3.zero;
            ExpAddAmountTextTransfom.localPosition = Vector3.zero;
        }
        else
        {
            ExpAddAmountTextTransfom.localScale -= new Vector3(0.1f, 0.1f);
            ExpAddAmountTextTransfom.localPosition = new Vector3(0, -15f * 1 / ExpAddAmountTextTransfom.localScale.x);
        }
    }

    /// <summary>
    /// Hides the gold gain label after 0.15 s instead of waiting for the shrink to finish.
    /// </summary>
    public void GoldUIOff()
    {
        Invoke("GoldUIOffInvoke", 0.15f);
    }
    public void ExpUIOff()
    {
        Invoke("ExpUIOffInvoke", 0.15f);
    }

    void GoldUIOffInvoke()
    {
        GoldAddAmountTextTransform.localScale = Vector3.zero;
        GoldAddAmountTextTransform.localPosition = Vector3.zero;
    }   
    void ExpUIOffInvoke()
    {
        ExpAddAmountTextTransfom.localScale = Vector3.zero;
        ExpAddAmountTextTransfom.localPosition = Vector3.zero;
    }

    /// <summary>
    /// Groups characters by thousands. index is length / 3, minus one when length is a multiple of
    /// 3, capped at maxGoldnGem.Length − 1. The characters before the last index × 3 form the whole
    /// part, and the next single character is the decimal. For example, "12345" gives index 1, "12"
    /// and "3", so "12.3 K(n)"; "123456" gives 2 − 1 = 1, so "123.4 K(n)". Here n is
    /// maxGoldnGem.Length.
    /// </summary>
    public string ChangeNumber(string numberToChange)
    {
        string tempString = "";
        string tempString2 = "";
        int index = 0;
        // Under four characters the value is parsed and printed with two decimals, so "999"
        // becomes "999.00" with no suffix or count appended.
        if(numberToChange.Length < 4)
        {
            return double.Parse(numberToChange).ToString("f2");
        }

        if (GameManager.instance.maxGoldnGem.Length - 1 >= numberToChange.Length / 3)
        {
            index = numberToChange.Length / 3;
            if(numberToChange.Length%3 == 0)
            {
                --index;
            }
        }
        else
        {
            index = GameManager.instance.maxGoldnGem.Length - 1;
            
        }

        for (int i = 0; i < numberToChange.Length - index * 3; i++)
        {
            tempString += numberToChange[i];
        }
        // At index 13 the decimal character is taken one place further right.
        if(index != 13)
        {
            tempString2 += numberToChange[numberToChange.Length - index * 3];
        }
        else
        {
            tempString2 += numberToChange[numberToChange.Length - index * 3+1];
        }
    

        // A whole part of exactly "0" at index 1 returns the full input string with the suffix,
        // instead of the decimal form.
        if (tempString == "0" && index == 1)
        {
            return numberToChange.ToString() + unit[index] + "(" + GameManager.instance.maxGoldnGem.Length.ToString() + ")";
        }
        return tempString + "." + tempString2+ " " + unit[index] + "(" + GameManager.instance.maxGoldnGem.Length.ToString() + ")";
    }


    void UpdateChallengeBtnText()
    {
        // Any one of the three challenge flags switches all three buttons to the give-up label and
        // sprite together.
        if (StageManager.instance.challenge == false && DumbbellStageManager.instance.Dumbbellchallenge == false && BjStageManager.instance.Bjchallenge == false)
        {
            ChallengeBtnText.text = "CHALLENGE";
            DumbbellChallengeBtnText.text = "CHALLENGE";
            BjChallengeBtnText.text = "CHALLENGE";
            ChallengeBtnImage.sprite = ChallengeBtnSprite;
            DumbbellChallengeBtnImage.sprite = ChallengeBtnSprite;
            BjChallengeBtnImage.sprite = BjChallengeBtnSprite;
        }
        else
        {
            ChallengeBtnText.text = "도망";
            DumbbellChallengeBtnText.text = "도망";
            BjChallengeBtnText.text = "도망";
            ChallengeBtnImage.sprite = GiveUpSprite;
            DumbbellChallengeBtnImage.sprite = GiveUpSprite;
            BjChallengeBtnImage.sprite = GiveUpSprite;
        }
    }



    /// <summary>
    /// Each overlay is at fillAmount 0 while its mode is on and at 1 while it is off.
    /// </summary>
    void UpdateAdsUiBtnSliderUpdate()
    {
        if (GameManager.instance.isAuto)
        {
            AutoBtnSlider.fillAmount = 0;
        }
        else
        {
            AutoBtnSlider.fillAmount = 1;
        }

        if (GameManager.instance.isAdsExpGold)
        {
            AdsGoldExpBtnSlider.fillAmount = 0;
        }
        else
        {
            AdsGoldExpBtnSlider.fillAmount = 1;
        }

        if (GameManager.instance.isAdsBuffx2)
        {
            AdsBuffx2BtnSlider.fillAmount = 0;
        }
        else
        {
            AdsBuffx2BtnSlider.fillAmount = 1;
        }
    }



    /// <summary>
    /// While maxGoldnGem.Length is at most 6, both gauges ease toward their targets with Lerp
    /// factor deltaTime × 5. At 60 fps that is about 0.083, so each tick covers roughly 8% of the
    /// gap, and a gauge snaps to the target once it is at or below 0.0002. With longer totals both
    /// gauges snap straight to the target.
    /// </summary>
    void FightPlayerHpOpponentHpSliderUpdate()
    {
        FightSliderText.text = BossStageManager.instance.maxStage.ToString();
        if(GameManager.instance.maxGoldnGem.Length <= 6)
        {
            if (FightGageSlider.value > 0.0002f)
            {

                FightGageSlider.value = Mathf.Lerp(FightGageSlider.value, GameManager.instance.FightGage, Time.deltaTime * 5f);
            }
            else
            {
                FightGageSlider.value = GameManager.instance.FightGage;
            }
        }
        else
        {
            FightGageSlider.value = GameManager.instance.FightGage;
        }
        // Once the HP slider reaches 0, this method keeps it at 0. Only UpdatePlayerHpSlider sets
        // it from PlayerHp again.
        if (PlayerHpSlider.GetComponent<Slider>().value > 0)
        {
            if(GameManager.instance.maxGoldnGem.Length <= 6)
            {
                if (PlayerHpSlider.value > 0.0002f)
                {
                    // The target is PlayerHp divided by the maximum that CalculatePlayerHp
                    // returns.
                    PlayerHpSlider.value = Mathf.Lerp(PlayerHpSlider.value, GameManager.instance.PlayerHp / DungeonModeManager.instance.CalculatePlayerHp(), Time.deltaTime * 5f);
                }
                else
                {
                    PlayerHpSlider.value = GameManager.instance.PlayerHp / DungeonModeManager.instance.CalculatePlayerHp();
                }
            }
            else
            {
                PlayerHpSlider.value = GameManager.instance.PlayerHp / DungeonModeManager.instance.CalculatePlayerHp();
            }
        }
        else
        {
            PlayerHpSlider.value = 0;
        }
    }

    public void UpdatePlayerHpSlider()
    {
        PlayerHpSlider.value = GameManager.instance.PlayerHp / DungeonModeManager.instance.CalculatePlayerHp();
    }

    /// <summary>
    /// Refreshes the same texts the 0.3 s timer updates, and additionally resets the sliders and
    /// restarts the gauge invoke.
    /// </summary>
    public void UpdateText()
    {
        GoldText.text = ChangeNumber(GameManager.instance.gold.ToString());
        GemText.text = ChangeNumber(GameManager.instance.gem.ToString());
        ExpFeverSliderUpdate();
    }
    void Update()
    {
        // Shows the slider fraction as a percentage with one decimal, e.g. 0.5 becomes
        // "50.0%/100%".
        PlayerHpSldierText.text = (PlayerHpSlider.value * 100).ToString("F1") + "%/100%";

        // At or below 40% the fill blends toward the exhausted colour. Value 0.2 gives factor 1 −
        // 0.2 / 0.4 = 0.5, halfway, and value 0 gives the full exhausted colour.
        if (PlayerHpSlider.value <= 0.4)
        {
            HpSliderFillColor.color = Color.Lerp(HpSliderOriginalColor, HpSliderExhaustedColor, 1 - PlayerHpSlider.value / 0.4f);
        }
        else
        {
            HpSliderFillColor.color = HpSliderOriginalColor;
        }

    }
}
