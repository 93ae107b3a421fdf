/*
 * Runs an achievement panel that, every frame, rewrites each row's name, needed value and button
 * look from AchieveCondition and a_GameData, and pays gems when a row's button is held. A press
 * stores the button index and sets its flag. While that flag stays set, Update tries a claim for
 * that index each frame. Releasing clears every flag and cancels the pending delayed re-set. A
 * claim needs the row's reward flag unset and score at least its needed value; it then sets the
 * flag, adds gems and spawns five reward effects.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchieveManager : MonoBehaviour
{
    public static AchieveManager instance;
    public Image[] BtnImage;
    public Text[] NameText;
    public Text[] InfoText;
    public Text[] BtnText;
    Sprite OnImage;
    Sprite OffImage;
    Sprite CompleteImage;
    int rewardGem;
    bool[] isAchieveBtnDown;
    int achieveBtnNum;
    public GameObject RewardGemSpawnParent;

    private void Awake()
    {
        instance = this;                        //static 인스턴스에 스크립트 넣어주기...

    }

    void Start()
    {
        OnImage = Resources.Load<Sprite>("Achieve/BtnOn");                //Resources 폴더에서 Achieve/BtnOn 파일 OnImage 에 넣기
        OffImage = Resources.Load<Sprite>("Achieve/BtnOff");
        CompleteImage = Resources.Load<Sprite>("Achieve/BtnComplete");
        // Fixed at 50 flags, so button indices must stay below 50; IsAchieveBtnUp also clears
        // exactly 50.
        isAchieveBtnDown = new bool[50];
        for (int i = 0; i < isAchieveBtnDown.Length; i++)
        {
            isAchieveBtnDown[i] = false;
        }


    }
    private void RewardGemSpawn(int num)  //목표치 달성시 효과창
    {
        GameObject rewardGem;
        // RewardGem_M is used only when the item's level equals its maximum; below or above it,
        // the plain RewardGem prefab is used.
        if (a_ExpLevel.instance.currentLevel[num] < a_ExpLevel.instance.maxLevel[num])         //인덱스 배열의 물건이 최대치가 아닐때
        {
            rewardGem = Instantiate(Resources.Load<GameObject>("Prefabs/RewardGem"), transform);

        }
        else if (a_ExpLevel.instance.currentLevel[num] == a_ExpLevel.instance.maxLevel[num])   //인덱스 배열의 물건이 최대치일때
        {
            rewardGem = Instantiate(Resources.Load<GameObject>("Prefabs/RewardGem_M"), transform);
        }

        else
        {
            rewardGem = Instantiate(Resources.Load<GameObject>("Prefabs/RewardGem"), transform);
        }
        rewardGem.transform.position = new Vector3(0, 0, 0);    //목표치 보상 위치
        // The position is set to the world origin before reparenting, and SetParent keeps that
        // world position.
        rewardGem.transform.SetParent(RewardGemSpawnParent.transform);
    }



    public void GetAchieveRewardBtn(int num)   // 몇번째 애가 불리는 것이냐
    {

        // After the flag is set, repeated per-frame calls for a held button do nothing.
        if (a_GameData._instance.isAchieveRewardGet[num] == false && AchieveCondition.instance.NeedValues[num] <= a_GameData._instance.score)
        {                                                                                                                      //보상이 0일 때 and 목표치 달성
            AudioManager.instance.PlayRewardEfx(AudioManager.instance.Coin01Efx);

            a_GameData._instance.isAchieveRewardGet[num] = true;
            // For example, num 0 gives 20 + 20*1 = 40 and num 3 gives 20 + 20*4 = 100.
            rewardGem = 20 + (20 * (num + 1));  //보상은 40, 60, 80, 100, ....
            Debug.Log("목표 보상 받을 수 있음");
            for (int i = 0; i < 5; i++)
            {
                RewardGemSpawn(num);
            }

            a_GameData._instance.playerGem += rewardGem;                      //보상 더하기
            BtnText[num].text = "보상완료";
            BtnImage[num].sprite = CompleteImage;

        }

    }

    public void AllBoolFalse()
    {
        for (int i = 0; i < isAchieveBtnDown.Length; i++)
        {
            isAchieveBtnDown[i] = false;
        }
    }

    private void UpdateAchieveContinue()
    {
        // achieveBtnNum starts at 0, so index 0 is checked until a button is pressed.
        if (isAchieveBtnDown[achieveBtnNum] == true)
        {
            GetAchieveRewardBtn(achieveBtnNum);
        }

    }

    public void IsAchieveBtnDownBtn(int num)      //버튼 눌렀을때
    {
        isAchieveBtnDown[num] = true;
        achieveBtnNum = num;
        // After half a second the flag for the last pressed button is set again, unless the
        // button was released before.
        Invoke("IsAchieveBtnDownTrue", 0.5f);


    }
    private void IsAchieveBtnDownTrue()   //0.5초 지난 후 True
    {
        isAchieveBtnDown[achieveBtnNum] = true;
    }

    public void IsAchieveBtnUp()
    {
        // Cancelling stops the delayed call from setting a flag again after release.
        CancelInvoke("IsAchieveBtnDownTrue");
        for (int i = 0; i < 50; i++)
        {
            isAchieveBtnDown[i] = false;
        }
    }

    private void UpdateAchievePanelText()
    {
        for (int i = 0; i < AchieveCondition.instance.AchieveAll.Length; i++)
        {
            NameText[i].text = AchieveCondition.instance.AchieveName[i];
            InfoText[i].text = AchieveCondition.instance.NeedValues[i].ToString();

        }

        // BtnImage and BtnText need at least as many entries as isAchieveRewardGet; each row's
        // look is rebuilt from its reward flag every frame.
        for (int i = 0; i < a_GameData._instance.isAchieveRewardGet.Length; i++)
        {

            if (a_GameData._instance.isAchieveRewardGet[i] == false)
            {
                BtnImage[i].sprite = OnImage;
                BtnText[i].text = "보상받기";
                BtnText[i].fontSize = 40;
            }
            else if (a_GameData._instance.isAchieveRewardGet[i] == true)
            {
                BtnImage[i].sprite = CompleteImage;
                BtnText[i].text = "보상완료";
                BtnText[i].fontSize = 30;
            }
        }
    }
    void Update()
    {
        // The claim runs before the refresh, so a claim shows as completed in the same frame.
        UpdateAchieveContinue();
        UpdateAchievePanelText();
    }
}
