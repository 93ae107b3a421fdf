/*
 * Builds the player's info panel on every frame while NetworkManager reports a joined session.
 * UpdatePanel clears InfoText and rebuilds it in order: the equipped glove, bag, shoes and watch
 * names, then the sprites and grade labels for the four item slots and the two relic slots, then
 * the skin and relic names, and finally the power and probability figures. Every value is read
 * from InventoryManager's equipped indexes and DataManager's statGrade, so both singletons must
 * exist before the first joined frame. The two stat fields are recomputed on each call and carry
 * nothing between frames.
 */
using UnityEngine;

public class MyInfoManager : MonoBehaviour
{
    public static MyInfoManager instance;
    public UnityEngine.UI.Text InfoText;
    public GameObject[] LockedRelic;
    public UnityEngine.UI.Image[] ItemBgImag;
    public UnityEngine.UI.Image[] ItemImage;
    public UnityEngine.UI.Image[] RelicBgImage;
    public UnityEngine.UI.Image[] RelicImage;
    public UnityEngine.UI.Text[] ItemGradeText;
    public UnityEngine.UI.Text[] RelicLvText;
    
    
    string criticalPowerString;
    string criticalProbabilityString;
    /// <summary>
    /// These are working values for the panel's two stat lines; UpdatePanel overwrites both on
    /// every call before reading them.
    /// </summary>
    float criticalPower, criticalProbability;
    private void Awake()
    {
        if(!instance) instance = this;
        else Destroy(gameObject);
    }
    private void UpdatePanel() 
    {
        // Clearing first matters because every later step appends; without it the text would grow
        // on every frame.
        InfoText.text = "";
        // These are starting values only. The switches further down replace them for the numbers
        // they list, so skin numbers 1 to 5, for example, keep the value read here.
        criticalPower = InventoryManager.instance.statPower[InventoryManager.instance.mySkinNumber];
        // Probability is indexed by the relic number, whereas power above is indexed by the skin
        // number.
        criticalProbability = InventoryManager.instance.statProbability[InventoryManager.instance.myRelicNumber];

        #region 아이템
        //  장갑
        InfoText.text += "장갑 ";
        // An equipped number with no case appends only the label and the line break; the same
        // holds for the bag, shoes and watch switches below.
        switch (InventoryManager.instance.myGlove)
        {
            case 0:
                InfoText.text += "없음";
                break;
            case 1:
                InfoText.text += "잭슨";
                break;
            case 2:
                InfoText.text += "민호";
                break;
            case 3:
                InfoText.text += "남궁별";
                break;
            case 4:
                InfoText.text += "찐보들님";
                break;
            case 5:
                InfoText.text += "호떡";
                break;
        }
        InfoText.text += "\n";
        //  가방
        InfoText.text += "가방 ";
        switch (InventoryManager.instance.myBag)
        {
            case 0:
                InfoText.text += "없음";
                break;
            case 1:
                InfoText.text += "참견왕";
                break;
            case 2:
                InfoText.text += "루미";
                break;
        }
        InfoText.text += "\n";
        //  신발
        InfoText.text += "신발 ";
        switch (InventoryManager.instance.myShoes)
        {
            case 0:
                InfoText.text += "없음";
                break;
            case 1:
                InfoText.text += "도담";
                break;
            case 2:
                InfoText.text += "솔";
                break;
        }
        InfoText.text += "\n";
        //  시계
        InfoText.text += "시계 ";
        switch (InventoryManager.instance.myWatch)
        {
            case 0:
                InfoText.text += "없음";
                break;
            case 1:
                InfoText.text += "귤돌이";
                break;
        }
        InfoText.text += "\n";

        #endregion

        // Position i in the image arrays picks the slot: 0 is glove, 1 is bag, 2 is shoes and 3 is
        // watch. All four slots index the same basicItemBg, basicItem and basicItemGrade arrays
        // with their own equipped number. If the arrays are longer than four, the extra entries
        // are left untouched.
        for (int i = 0; i < ItemImage.Length; i++)
        {
            switch (i)
            {
                case 0:
                    ItemBgImag[i].sprite = InventoryManager.instance.basicItemBg[InventoryManager.instance.myGlove];
                    ItemImage[i].sprite = InventoryManager.instance.basicItem[InventoryManager.instance.myGlove];
                    ItemGradeText[i].text = InventoryManager.instance.basicItemGrade[InventoryManager.instance.myGlove].ToString();
                    break;
                case 1:
                    ItemBgImag[i].sprite = InventoryManager.instance.basicItemBg[InventoryManager.instance.myBag];
                    ItemImage[i].sprite = InventoryManager.instance.basicItem[InventoryManager.instance.myBag];
                    ItemGradeText[i].text = InventoryManager.instance.basicItemGrade[InventoryManager.instance.myBag].ToString();
                    break;
                case 2:
                    ItemBgImag[i].sprite = InventoryManager.instance.basicItemBg[InventoryManager.instance.myShoes];
                    ItemImage[i].sprite = InventoryManager.instance.basicItem[InventoryManager.instance.myShoes];
                    ItemGradeText[i].text = InventoryManager.instance.basicItemGrade[InventoryManager.instance.myShoes].ToString();
                    break;
                case 3:
                    ItemBgImag[i].sprite = InventoryManager.instance.basicItemBg[InventoryManager.instance.myWatch];
                    ItemImage[i].sprite = InventoryManager.instance.basicItem[InventoryManager.instance.myWatch];
                    ItemGradeText[i].text = InventoryManager.instance.basicItemGrade[InventoryManager.instance.myWatch].ToString();
                    break;
            }
        }

        for (int i = 0; i < RelicImage.Length; i++)
        {
            switch (i)
            {
                case 0:
                    RelicBgImage[i].sprite = InventoryManager.instance.dumbbellBg[InventoryManager.instance.mySkinNumber];
                    RelicImage[i].sprite = InventoryManager.instance.dumbbellImage[InventoryManager.instance.mySkinNumber];
                    // Shows the stored grade plus one, so grade 0 appears as 1.
                    RelicLvText[i].text = (DataManager.instance.statGrade[InventoryManager.instance.mySkinNumber] + 1).ToString();
                    break;
                case 1:
                    RelicBgImage[i].sprite = InventoryManager.instance.ouBg[InventoryManager.instance.myRelicNumber];
                    RelicImage[i].sprite = InventoryManager.instance.ouImage[InventoryManager.instance.myRelicNumber];
                    // Relic grades are read from statGrade at myRelicNumber + 40, the same index
                    // the probability calculation below uses.
                    RelicLvText[i].text = (DataManager.instance.statGrade[InventoryManager.instance.myRelicNumber + 40] + 1).ToString();
                    break;
            }
        }


        #region 도구

        //  덤벨
        InfoText.text += "덤벨 ";
        // Skin numbers 1 to 5 and any above 17 have no case, so nothing is appended between the
        // label and the closing text.
        switch (InventoryManager.instance.mySkinNumber)
        {
            case 0:
                InfoText.text += "에펠탑";
                break;
            case 6:
                InfoText.text += "찐루미";
                break;
            case 7:
                InfoText.text += "민호의 정신력";
                break;
            case 8:
                InfoText.text += "잭슨의 쟁";
                break;
            case 9:
                InfoText.text += "귤돌이";
                break;
            case 10:
                InfoText.text += "무능력자";
                break;
            case 11:
                InfoText.text += "뚜벅뚜벅 도담";
                break;
            case 12:
                InfoText.text += "나를 따르라 참견왕";
                break;
            case 13:
                InfoText.text += "루미의 존재";
                break;
            case 14:
                InfoText.text += "Rex";
                break;
            case 15:
                InfoText.text += "별블리의 정수";
                break;
            case 16:
                InfoText.text += "솔Kid";
                break;
            case 17:
                InfoText.text += "늙은 보들님";
                break;
        }
        InfoText.text += "를 사용중입니다.\n";
        //  오우거
        InfoText.text += "오우거 ";
        switch (InventoryManager.instance.myRelicNumber)
        {
            case 0:
                InfoText.text += "Tart";
                break;
            case 1:
                InfoText.text += "별";
                break;
            case 2:
                InfoText.text += "KMoon";
                break;
            case 3:
                InfoText.text += "밤 ouger";
                break;
            case 4:
                InfoText.text += "민";
                break;
            case 5:
                InfoText.text += "왕";
                break;
        }
        InfoText.text += "\n\n";

        #endregion

        // This replacement only affects the text built so far; the lines appended below already
        // use real line breaks.
        InfoText.text = InfoText.text.Replace(@"\n", "\n");

        #region 도구 스탯
        //  파워
        InfoText.text += "파워 : ";
        switch (InventoryManager.instance.mySkinNumber)
        {
            case 0:
                criticalPower = 0.15f;
                break;
            case 6:
                criticalPower = 0.17f;
                break;
            case 7:
                criticalPower = 0.32f;
                break;
            case 8:
                criticalPower = 0.60f;
                break;
            case 9:
                criticalPower = 1f;
                break;
            case 10:
                criticalPower = 2.5f;
                break;
            case 11:
                criticalPower = 6f;
                break;
            case 12:
                criticalPower = 13f;
                break;
            case 13:
                criticalPower = 21f;
                break;
            case 14:
                criticalPower = 31f;
                break;
            case 15:
                criticalPower = 51f;
                break;
            case 16:
                criticalPower = 81f;
                break;
            case 17:
                criticalPower = 231f;
                break;
        }
        // At grade 19 or above the power becomes 0, and the display below shows the fixed label
        // instead of a number for 0.
        if (DataManager.instance.statGrade[InventoryManager.instance.mySkinNumber] >= 19)
        {
            criticalPower = 0;
        }

        // Each grade adds 3% to the base value. For example, skin 7 at grade 5 gives 0.32 × 1.15 =
        // 0.368, which is rounded to 37 hundredths and shown as 0.37.
        criticalPower = criticalPower * (1 + DataManager.instance.statGrade[InventoryManager.instance.mySkinNumber] * 0.03f);

        // There are four display ranges: 999 and up is rounded to one decimal with default
        // formatting, 0.01 and up is shown with two decimals, exactly 0 shows the label, and
        // anything else is shown with four decimals.
        if (criticalPower >= 999)
        {
            InfoText.text += (Mathf.Round(criticalPower * 10f) * 0.1f).ToString();
        }
        else if (criticalPower >= 0.01)
        {
            InfoText.text += (Mathf.Round(criticalPower * 100f) * 0.01f).ToString("f2");
        }
        else if (criticalPower == 0)
        {
            InfoText.text += "최대 레벨";
        }
        else
        {
            InfoText.text += (Mathf.Round(criticalPower * 10000f) * 0.0001f).ToString("f4");
        }
        InfoText.text += "\n";
        //  확률
        InfoText.text += "확률 : ";
        // Relic numbers without a case keep the statProbability value read at the start of the
        // method.
        switch (InventoryManager.instance.myRelicNumber)
        {
            case 0:
                criticalProbability = 0.3f;
                break;
            case 1:
                criticalProbability = 0.5f;
                break;
            case 2:
                criticalProbability = 0.7f;
                break;
            case 3:
                criticalProbability = 1;
                break;
            case 4:
                criticalProbability = 2f;
                break;
            case 5:
                criticalProbability = 5;
                break;

        }
        // At grade 6 or above the probability is forced to 0, which is shown as the fixed label.
        if (DataManager.instance.statGrade[InventoryManager.instance.myRelicNumber + 40] >= 6)
        {
            criticalProbability = 0;
        }

        // Each grade adds 30%. For example, relic 2 at grade 3 gives 0.7 × 1.9 = 1.33, which is
        // shown as 1.33.
        criticalProbability = criticalProbability * (1 + DataManager.instance.statGrade[InventoryManager.instance.myRelicNumber + 40] * 0.3f);


        // Unlike power, probability has no one-decimal branch, so large values still show two
        // decimals.
        if (criticalProbability >= 0.01)
        {
            InfoText.text += (Mathf.Round(criticalProbability * 100f) * 0.01f).ToString("f2");
        }
        else if (criticalProbability == 0)
        {
            InfoText.text += "최대 레벨";
        }
        else
        {
            InfoText.text += (Mathf.Round(criticalProbability * 10000f) * 0.0001f).ToString("f4");
        }

        #endregion

    }
    private void Update()
    {
        // UpdatePanel is only called while joined, and then it is called on every frame.
        if(NetworkManager.instance.isJoin){
            UpdatePanel();
        }
    }
}
