using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AdsBuffManager : MonoBehaviour
{
    public static AdsBuffManager instance;
    public Image[] AdsBtnImage;
    Sprite OnImage;
    Sprite ApplyImage;
    public GameObject AutoTouchBtnAdsImage;

    public bool isAuto;
    public bool isAbilityBuff;
    public bool isGoldExpBuff;
    public int adsAbilityBuff;
    public int adsGoldExpBuff;
    public Text[] AdsNameText;
    public Text[] AdsInfoText;
    public Text[] AdsBtnText;
    public int adsKind;    //0이면 AdsBtn() 에서 바꿔줌.
    public int adsGem;
    public int adsCoolTimeMax;
    public Image AutoBtnImage;

    void Awake()
    {
        instance = this;
        OnImage = Resources.Load<Sprite>("buff/ads_ok");                //Resources 폴더에서 buff/ads_ok 파일 OnImage 에 넣기
        ApplyImage = Resources.Load<Sprite>("buff/ads_turnoff");
    }
    private void Start()
    {
        isAuto = false;
    }

    private void UpdateAdsBuff()
    {
        AdsCondition.instance.AdsNeedValues[0] = 360;

    }

    public void AdsBtn(int num)
    {
        DontDestroy.instance.IsPlayerBoxPanelUnOpen();      //플레이어 정보창 닫기
        Debug.Log(num);
        // Every boost costs 25 gems from max_Gem; below that the press does nothing beyond closing
        // the player panel.
        if (a_GameData._instance.max_Gem >= 25)              //보석 넉넉하면 실행
        {

            // Gems are taken here, but only adsKind is recorded; the buff flags for kinds 1 and 2
            // are set later in AdsResult.
            a_GameData._instance.max_Gem -= 25;

            // Only kind 0 turns auto-touch on immediately; any num other than 0, 1 or 2 still
            // spends the gems without changing anything.
            if (num == 0)    //자동
            {
                adsKind = 0;
                isAuto = true;
                AdsBtnImage[num].sprite = ApplyImage;
                AdsBtnText[num].text = "사용중";
            }
            else if (num == 1)
            {
                adsKind = 1;
                AdsBtnImage[num].sprite = ApplyImage;
                AdsBtnText[num].text = "사용중";
            }

            else if (num == 2)
            {
                adsKind = 2;
                AdsBtnImage[num].sprite = ApplyImage;
                AdsBtnText[num].text = "사용중";
            }
        }
    }
    public void AdsResult()
    {
        Debug.Log(adsKind);
        // Kind 0 starts no timer here, so auto-touch stays on until AutoOnOff turns it off.
        if (adsKind == 1)   //어빌리티 버프
        {
            isAbilityBuff = true;
            AudioManager.instance.PlayMessageEfx(AudioManager.instance.BuffApply);
            StartCoroutine(AdsCoolTime());

        }
        else if (adsKind == 2)   //골드경험치 버프
        {
            isGoldExpBuff = true;
            AudioManager.instance.PlayMessageEfx(AudioManager.instance.BuffApply);

            StartCoroutine(AdsCoolTime());
        }
        
    }

    /// <summary>
    /// Waits adsCoolTimeMax + 1 seconds, since the loop also runs when i equals the maximum, then
    /// clears the flag of the buff kind that started it.
    /// </summary>
    IEnumerator AdsCoolTime()
    {
        int kind = adsKind;
        int i = 0;
        while (i <= adsCoolTimeMax)
        {
            yield return new WaitForSeconds(1f);
            i += 1;
        }
        Debug.Log("오면안됨");
        if (kind == 1) isAbilityBuff = false;
        else isGoldExpBuff = false;

    }

    private void UpdateBtnText()
    {
        // Runs every frame, so button sprites and texts follow the gem count and buff flags
        // without explicit refresh calls.
        if (a_GameData._instance.max_Gem >= 25)//보석 충분
        {
            AdsBtnImage[0].sprite = isAuto ? ApplyImage : OnImage;
            AdsBtnText[0].color = new Color(1, 0, 0);    //개별적으로 글짜 색
            AdsBtnText[0].text = "자동터치를 위한 준비";
            AdsBtnText[0].fontSize = 28;

            if (isAbilityBuff == true)//어빌리티 적용 중
            {
                AdsBtnText[1].text = "사용중";
                AdsBtnText[1].fontSize = 40;
            }
            else if (isAbilityBuff == false)  //어빌리티 버프 사용 x
            {
                AdsBtnText[1].color = new Color(1, 0, 0);    //개별적으로 글짜 색
                AdsBtnText[1].text = "게이지 무한";
                AdsBtnText[1].fontSize = 40;
            }

            if (isGoldExpBuff == true)
            {
                AdsBtnText[2].text = "사용중";
                AdsBtnText[2].fontSize = 40;
            }
            else if (isGoldExpBuff == false)
            {
                AdsBtnText[2].color = new Color(1, 0, 0);    //개별적으로 글짜 색
                AdsBtnText[2].text = "경험치&골드";
                AdsBtnText[2].fontSize = 35;
            }

            // When both buffs run, all three buttons show the applied sprite, including
            // auto-touch.
            if (isAbilityBuff == true && isGoldExpBuff == true)//모든 버프 사용 중
            {
                AdsBtnImage[0].sprite = ApplyImage;
                AdsBtnImage[1].sprite = ApplyImage;
                AdsBtnImage[2].sprite = ApplyImage;

                AdsBtnText[0].color = new Color(0, 0, 0);    //개별적으로 글짜 색
                AdsBtnText[1].color = new Color(0, 0, 0);    //개별적으로 글짜 색
                AdsBtnText[2].color = new Color(0, 0, 0);    //개별적으로 글짜 색

                AdsBtnText[0].text = "준비 완료!";
                AdsBtnText[0].fontSize = 30;
            }

            else if (isAbilityBuff == false && isGoldExpBuff == true)//골드경험치 버프만 사용 중
            {
                AdsBtnImage[2].sprite = ApplyImage;

            }
            else if (isAbilityBuff == true && isGoldExpBuff == false)//어빌리티 버프만 사용 중
            {
                AdsBtnImage[1].sprite = ApplyImage;
            }

            else if (isAbilityBuff == false && isGoldExpBuff == false)//버프 사용 x
            {
                AdsBtnImage[2].sprite = OnImage;
                AdsBtnImage[1].sprite = OnImage;
            }
        }
        else if (a_GameData._instance.max_Gem < 25)//보석 부족
        {

            AdsBtnImage[0].sprite = ApplyImage;
            AdsBtnImage[1].sprite = ApplyImage;
            AdsBtnImage[2].sprite = ApplyImage;

            AdsBtnText[0].color = new Color(0.5f, 0.5f, 0.5f);    //개별적으로 글짜 색
            AdsBtnText[1].color = new Color(0.5f, 0.5f, 0.5f);    //개별적으로 글짜 색
            AdsBtnText[2].color = new Color(0.5f, 0.5f, 0.5f);    //개별적으로 글짜 색

            AdsBtnText[0].text = "보석 부족";
            AdsBtnText[0].fontSize = 30;
        }
    }

    public void AutoOnOff()
    {
        // Turns auto-touch on only when it is off and gems suffice; any other case, including
        // being off with too few gems, runs the turn-off path and plays the off sound.
        if (isAuto == false && a_GameData._instance.max_Gem >= 25)     //false일때 켜주기
        {
            AdsBtn(0);
            AudioManager.instance.PlayEfx(AudioManager.instance.CheckBox);

        }
        else
        {
            isAuto = false;
            // Also stops the auto-touch timer so it does not keep counting after auto-touch is
            // turned off.
            AutoBtnAutoTouchOff.instance.isTimeStart = false;
            AudioManager.instance.PlayEfx(AudioManager.instance.TurnOff);


        }


    }

    public void TurnOffSound()
    {
        AudioManager.instance.PlayEfx(AudioManager.instance.TurnOff);
    }

    public void UpdateText()
    {
        // Only the name and info text colour changes here; button texts are set in UpdateBtnText.
        if (a_GameData._instance.max_Gem >= 25)             //보석 25개 이상일때
        {
            AdsNameText[0].color = new Color(1, 0, 0);      //개별적으로 글짜 색
            AdsInfoText[0].color = new Color(1, 0, 0);      //개별적으로 글짜 색

            AdsNameText[1].color = new Color(1, 0, 0);      //개별적으로 글짜 색
            AdsInfoText[1].color = new Color(1, 0, 0);      //개별적으로 글짜 색

            AdsNameText[2].color = new Color(1, 0, 0);      //개별적으로 글짜 색
            AdsInfoText[2].color = new Color(1, 0, 0);      //개별적으로 글짜 색
        }
        else if (a_GameData._instance.max_Gem < 25)
        {
            AdsNameText[0].color = new Color(0.5f, 0.5f, 0.5f);      //개별적으로 글짜 색
            AdsInfoText[0].color = new Color(0.5f, 0.5f, 0.5f);      //개별적으로 글짜 색

            AdsNameText[1].color = new Color(0.5f, 0.5f, 0.5f);      //개별적으로 글짜 색
            AdsInfoText[1].color = new Color(0.5f, 0.5f, 0.5f);      //개별적으로 글짜 색

            AdsNameText[2].color = new Color(0.5f, 0.5f, 0.5f);      //개별적으로 글짜 색
            AdsInfoText[2].color = new Color(0.5f, 0.5f, 0.5f);      //개별적으로 글짜 색
        }

    }

    void Update()
    {
        UpdateText();
        UpdateBtnText();
    }
}
