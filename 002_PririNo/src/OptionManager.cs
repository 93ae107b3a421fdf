/*
 * Runs the options panel: the sound toggles and BGM slider, the language choice, the exit dialog,
 * and a coupon field that also takes numeric recovery codes. Pressing apply starts two coroutines
 * that download tab-separated sheets and compare the typed text with them. A coupon match fills
 * savedCoupon, couponReward and isCouponCheck. A recovery match sets recoverNum and resets the
 * player's saved progress through RecoverFun. While the panel is open, Update redraws it every
 * frame, and UpdateText turns that shared state into the status label. CuponOK pays out the stored
 * reward.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using UnityEngine.EventSystems;
using System.IO;
public class OptionManager : MonoBehaviour
{

    /// <summary>
    /// Set in Awake, so the OptionManager that wakes last is the one other code reaches.
    /// </summary>
    public static OptionManager instance;
    const string URL_coupon = "https://docs.google.com/spreadsheets/d/SPREADSHEET_ID/export?format=tsv";
    /// <summary>
    /// This is the same spreadsheet export as the coupon list, but the gid parameter picks a
    /// different tab.
    /// </summary>
    const string URL_recover = "https://docs.google.com/spreadsheets/d/SPREADSHEET_ID/export?format=tsv&gid=2136528465";
    public GameObject OptionPanel;
    public GameObject ExitPanel;
    public GameObject BGMOnCheck, BGMOffCheck;
    public GameObject EfxOnCheck, EfxOffCheck;
    public GameObject GemSubOnCheck, GemSubOffCheck;
    public Text VersionText;
    public GameObject GemTextSub;
    public InputField inputField;
    public Text InputText;
    public Text[] OptionText;
    public Text[] ExitText;
    public GameObject[] LanguageCheck;
    [HideInInspector]
    public bool isCouponCheck;
    [HideInInspector]
    public bool isAdsCoupon;
    public GameObject CouponAdsBtn;
    public Text CouponCodeText;
    private string savedCoupon;//문자열
    private int couponReward;//쿠폰 보상 
    public Slider BGMSlider;
    private int userCode, recoverNum;//문자 입력시의 정수 

    void Awake()
    {
        instance = this;
    }
    void Start()
    {
        // The saved language index must be a valid index into LanguageCheck, or SelectLanguage
        // throws.
        SelectLanguage(DataManager.instance.data.Language);
    }
    public void OptionPanelOnOff()
    {
        if (OptionPanel.activeSelf == false)
        {
            OptionPanel.SetActive(true);
        }
        else
        {
            OptionPanel.SetActive(false);
        }
    }
    /// <summary>
    /// Each line of the sheet is read as code, coupon text and reward, split on tabs. For example,
    /// the row "ABC\tABC\t500" with "ABC" typed stores savedCoupon "ABC" and couponReward 500. If
    /// several rows match, the last one wins.
    /// </summary>
    private IEnumerator GetCouponCode()
    {
        using UnityWebRequest www = UnityWebRequest.Get(URL_coupon);
        www.downloadHandler = new DownloadHandlerBuffer();

        
        // The request result is not inspected, so only the "tick" prefix test decides whether the
        // body is used.
        yield return www.SendWebRequest();
        string allData = www.downloadHandler.text;

        if (allData.StartsWith("tick"))
        {
            string[] dataList = allData.Split("\n"[0]);

            // The scan starts at row 0, so the header row is compared too.
            for (int i = 0; i < dataList.Length; i++)
            {
                string[] couponData = dataList[i].Split("\t"[0]);
                // A matching row needs at least three columns, or the reads below throw.
                if (inputField.text == couponData[0])
                {
                    Debug.Log("Coupon Num:" + i);
                    savedCoupon = couponData[1];
                    couponReward = int.Parse(couponData[2]);
                    isCouponCheck = true;
                }
            }
        }
    }

    /// <summary>
    /// The typed number replaces userCode; non-numeric text, such as a coupon, sets it to 0.
    /// </summary>
    public void UserCodeCheck()
    {
        int.TryParse(inputField.text, out userCode);
        UpdateCouponText();
    }

    /// <summary>
    /// The sheet's first column is compared with userCode, which UserCodeCheck parsed earlier. A
    /// match passes column 1 to RecoverFun as the new gem count. While userCode is 0, only a row
    /// whose first column is 0 can match.
    /// </summary>
    private IEnumerator GetRecoverCode()
    {
        using UnityWebRequest www = UnityWebRequest.Get(URL_recover);
        www.downloadHandler = new DownloadHandlerBuffer();

        
        yield return www.SendWebRequest();
        string allData = www.downloadHandler.text;

        if (allData.StartsWith("tick"))
        {
            string[] dataList = allData.Split("\n"[0]);

            // Starting at 1 skips the header row.
            for (int i = 1; i < dataList.Length; i++)
            {
                string[] recoverData = dataList[i].Split("\t"[0]);
                // Row 0 is the "tick" header; every other row's first column must parse as an int,
                // or the loop throws.
                if (userCode == int.Parse(recoverData[0]))
                {
                    recoverNum = userCode;  // 복구된 코드 (복구 완료 표시용)
                    RecoverFun(int.Parse(recoverData[1]));
                }
            }

        }
    }

    /// <summary>
    /// Unity's Destroy takes effect at the end of the frame, so the four singletons can still be
    /// used below. The reset leaves gems at num and both coins and cash at 0. It then clears every
    /// equip array and re-equips the first item of each slot.
    /// </summary>
    private void RecoverFun(int num)
    {
        UnityEngine.Object.Destroy(PlayerData.Instance.gameObject);
        UnityEngine.Object.Destroy(DataManager.instance.gameObject);
        UnityEngine.Object.Destroy(BuyItem.instance.gameObject);
        UnityEngine.Object.Destroy(GameManager.instance.gameObject);

        FileInfo fileInfo = new FileInfo(Application.persistentDataPath + "/playerCash.json");
        fileInfo.Delete();
        Debug.Log("FileExists" + fileInfo.Exists);

        DataManager.instance.data.playerGem = num;
        DataManager.instance.data.playerCoin = 0;
        DataManager.instance.data.playerCash = 0;

        DataManager.instance.UnequipAll(DataManager.instance.isEquipSword);
        DataManager.instance.UnequipAll(DataManager.instance.isEquipCloak);
        DataManager.instance.UnequipAll(DataManager.instance.isEquipSkin);
        DataManager.instance.UnequipAll(DataManager.instance.isEquipAcc);

        // Each slot gets its own item id here, matched by index 0 of its equip array below.
        DataManager.instance.data.equipped_sword = 10;
        DataManager.instance.data.equipped_cloak = 20;
        DataManager.instance.data.equipped_skin = 30;
        DataManager.instance.data.equipped_accessories = 40;

        DataManager.instance.isEquipSword[0] = true;
        DataManager.instance.isEquipCloak[0] = true;
        DataManager.instance.isEquipSkin[0] = true;
        DataManager.instance.isEquipAcc[0] = true;
    }

    /// <summary>
    /// There are three cases. If a coupon was loaded and the text equals savedCoupon, the reward
    /// button is shown. If no coupon was loaded and the text equals recoverNum as a string (for
    /// example "1234" with recoverNum 1234), recovery runs again but keeps the current gem count.
    /// In every other case the button is hidden, except a loaded coupon with a different text,
    /// which leaves the button unchanged.
    /// </summary>
    public void UpdateCouponText()
    {
        if (isCouponCheck == true && inputField.text.Length > 0)
        {
            if(inputField.text == savedCoupon)
            {
                Debug.Log("Matched");
                CouponAdsBtn.SetActive(true);
            }                
        }
        else if(recoverNum != 0 && String.Equals(recoverNum.ToString(), inputField.text))
        {
            RecoverFun(PlayerData.Instance.player.playerGem);
        }
        else
        {
            CouponAdsBtn.SetActive(false);
        }

        // Once the field is cleared, UpdateText sees empty input until the user types again.
        inputField.text = "";
    }

    /// <summary>
    /// Only the chosen check mark stays visible, and the choice is saved through AudioManager.
    /// </summary>
    public void SelectLanguage(int num)
    {
        DataManager.instance.data.Language = num;
        for (int i = 0; i < LanguageCheck.Length; i++)
        {
            LanguageCheck[i].SetActive(false);
        }
        LanguageCheck[num].SetActive(true);
        AudioManager.instance.OptionsVolumeSave();
    }

    /// <summary>
    /// The Off check objects are shown when the level is nonzero and hidden at zero.
    /// </summary>
    private void UpdateBGMEfxSound()
    {
        if (DataManager.instance.data.BGMSound == 0)
            BGMOffCheck.SetActive(false);
        else
            BGMOffCheck.SetActive(true);

        if (DataManager.instance.data.EfxSound == 0)
            EfxOffCheck.SetActive(false);
        else
            EfxOffCheck.SetActive(true);
    }

    /// <summary>
    /// Any nonzero argument adds one to EfxSound instead of setting it, so two presses from 0 give
    /// 2.
    /// </summary>
    public void EfxOnOffBtn(int num)
    {
        if (num == 0)
        {
            DataManager.instance.data.EfxSound = 0;
            EfxOffCheck.SetActive(false);
        }
        else
        {
            DataManager.instance.data.EfxSound++;
            EfxOffCheck.SetActive(true);
        }
        AudioManager.instance.OptionsVolumeSave();
    }
    public void AdsCouponBtn()
    {
        AdsCoupon.Instance.Ads();
        // Clearing the selection stops the button from staying highlighted after a click.
        EventSystem.current.SetSelectedGameObject(null);
    }

    /// <summary>
    /// Both lookups start together on the same typed text and run independently, so either can
    /// finish first.
    /// </summary>
    public void CuponApplyBtn()
    {
        StartCoroutine(GetCouponCode());
        StartCoroutine(GetRecoverCode());
        EventSystem.current.SetSelectedGameObject(null);
    }

    public void CuponOK()
    {
        // Adds the reward from the last matched coupon once; tapping this again adds nothing.
        DataManager.instance.data.playerCash += couponReward;
        couponReward = 0;
        CouponAdsBtn.SetActive(false);
        EventSystem.current.SetSelectedGameObject(null);
    }

    public void CuponNo()
    {
        CouponAdsBtn.SetActive(false);
        EventSystem.current.SetSelectedGameObject(null);
    }

    public void CuponRward()
    {
        // The label is fixed Korean text, but UpdateText rewrites it every frame while the options
        // panel is open.
        CouponCodeText.text = "보상 받기";
        EventSystem.current.SetSelectedGameObject(null);
    }

    /// <summary>
    /// This follows the same pattern as EfxOnOffBtn and also toggles GemTextSub, but it does not
    /// call OptionsVolumeSave.
    /// </summary>
    public void GemSubTextOnOffBtn(int num)
    {
        if (num == 0)
        {
            DataManager.instance.data.GemSubText = 0;
            GemSubOffCheck.SetActive(false);
            GemTextSub.SetActive(false);
        }
        else
        {
            DataManager.instance.data.GemSubText++;
            GemSubOffCheck.SetActive(true);
            GemTextSub.SetActive(true);
        }
    }

    public void PrivacyPolicyBtn()
    {
        Application.OpenURL("https://developer.example/privacy-policy.html");
        EventSystem.current.SetSelectedGameObject(null);
    }

    public void ExitPanelBtn()
    {
        ExitPanel.SetActive(true);
    }

    public void CancleExit()
    {
        ExitPanel.SetActive(false);
    }
    public void ExitBtn()
    {
        // Application.Quit is ignored inside the Editor.
        Application.Quit();
    }
    /// <summary>
    /// Called every frame from Update while the panel is open. The integer BGMSound maps to the 0–1
    /// slider by dividing by ten, so 7 gives 0.7. Zero also forces the music trackVolume to 0.
    /// </summary>
    private void OptionPanelUpdate()
    {
        UpdateText();

        if (DataManager.instance.data.BGMSound == 0)
        {
            BGMSlider.value = 0;
            BGMOffCheck.SetActive(false);
            AudioManager.instance.trackVolume = 0;
        }
        else
        {
            BGMSlider.value = DataManager.instance.data.BGMSound / 10.0f;
            BGMOffCheck.SetActive(true);
        }

        if (DataManager.instance.data.EfxSound == 0)
            EfxOffCheck.SetActive(false);
        else
            EfxOffCheck.SetActive(true);
    }

    /// <summary>
    /// Language 0 selects Korean and any other value English. OptionText needs at least 14 entries
    /// and ExitText at least 8. The status label reports a loaded coupon as matched or invalid.
    /// Otherwise it reports a finished recovery, invalid text, or blank when the field is empty.
    /// </summary>
    private void UpdateText()
    {
        if (DataManager.instance.data.Language == 0)
        {
            VersionText.text = "ver 4. 1";
            OptionText[0].text = "BGM";
            OptionText[1].text = "효과음";
            OptionText[2].text = "언어"; OptionText[3].text = "한국어"; OptionText[4].text = "English";
            OptionText[5].text = "보석 표시"; OptionText[6].text = "상단 텍스트"; OptionText[7].text = "아래 텍스트 (보석)"; OptionText[8].text = "아래 텍스트 (캐시)";
            OptionText[9].text = "쿠폰 입력"; OptionText[10].text = "입력"; inputField.placeholder.GetComponent<Text>().text = "쿠폰을 입력해주세요";
            OptionText[11].text = "개인정보처리방침"; OptionText[12].text = "오류 신고"; OptionText[13].text = "게임 종료";
            ExitText[0].text = "종료"; ExitText[1].text = "게임을 종료하시겠습니까?"; ExitText[2].text = "종료"; ExitText[3].text = "게임  시작";
            ExitText[4].text = "메인"; ExitText[5].text = "금화"; ExitText[6].text = "캐시"; ExitText[7].text = "보석";

            if (isCouponCheck == true)
            {
                if (inputField.text == savedCoupon)
                {
                    CouponAdsBtn.SetActive(true);
                    CouponCodeText.text = "보상 받기";
                }
                else
                {
                    CouponCodeText.text = "잘못된 쿠폰입니다.";
                }
            }
            else 
            {
                // Shown once a code has recovered (recoverNum stays 0 until then).
                if(recoverNum != 0 && recoverNum == userCode)
                    CouponCodeText.text = "복구 완료.";
                else
                {
                    if (inputField.text.Length > 0)
                        CouponCodeText.text = "잘못된 쿠폰입니다.";
                    else
                        CouponCodeText.text = "";
                }                    
            }
        }
        else
        {
            VersionText.text = "ver 4.1";
            OptionText[0].text = "BGM";
            OptionText[1].text = "Efx";
            OptionText[2].text = "Language"; OptionText[3].text = "한국어"; OptionText[4].text = "English";
            OptionText[5].text = "Gem Display"; OptionText[6].text = "Top Text"; OptionText[7].text = "Bottom Text (Gem)"; OptionText[8].text = "Bottom Text (Cash)";
            OptionText[9].text = "Coupon"; OptionText[10].text = "Apply"; inputField.placeholder.GetComponent<Text>().text = "Enter coupon code.";
            OptionText[11].text = "Privacy Policy"; OptionText[12].text = "Error Report"; OptionText[13].text = "Exit Game";
            ExitText[0].text = "Exit"; ExitText[1].text = "Do you want to exit game?"; ExitText[2].text = "Exit"; ExitText[3].text = "Game  Start";
            ExitText[4].text = "Main"; ExitText[5].text = "Coin"; ExitText[6].text = "Cash"; ExitText[7].text = "Gem";

            if (isCouponCheck == true)
            {
                if (inputField.text == savedCoupon)
                {
                    CouponAdsBtn.SetActive(true);
                    CouponCodeText.text = "Claim Reward";
                }
                else
                {
                    CouponCodeText.text = "Invalid Coupon";
                }
            }
            else
            {
                if (recoverNum != 0 && recoverNum == userCode)
                    CouponCodeText.text = "Recover Complete";
                else
                {
                    if (inputField.text.Length > 0)
                        CouponCodeText.text = "Invalid Coupon";
                    else
                        CouponCodeText.text = "";
                }
            }
        }


    }

    /// <summary>
    /// Opens an external web form in the browser.
    /// </summary>
    public void ReviewBtn()
    {
        Application.OpenURL("https://docs.google.com/forms/d/e/FORM_ID/viewform");
        EventSystem.current.SetSelectedGameObject(null);
    }

    private void UpdateExitPanelText()
    {
        if (DataManager.instance.data.Language == 0)
        {

        }
        else
        {

        }
    }
    /// <summary>
    /// The two Tab checks are independent, so one press closes both panels if both are open.
    /// </summary>
    void Update()
    {
        if (OptionPanel.activeSelf == true)
        {
            OptionPanelUpdate();
            if (Input.GetKeyDown(KeyCode.Tab))
            {
                OptionPanel.SetActive(false);
            }
        }


        if (ExitPanel.activeSelf == true)
        {
            if (Input.GetKeyDown(KeyCode.Tab))
            {
                ExitPanel.SetActive(false);
            }
        }
    }

}
