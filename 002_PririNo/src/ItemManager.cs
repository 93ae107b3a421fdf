/*
 * Runs the item screen: item counts for three kinds (hair, costume, shose) over 28 grades, the
 * equipped slot of each kind, and five relic levels, all kept in PlayerPrefs through properties
 * instead of fields. Start first builds the per-grade buff and count-multiplier tables that every
 * later total reads. Most player actions (tab switch, equip, single or cascading merge,
 * press-and-hold equip, relic refine) change PlayerPrefs and then call UpdatePanel, which redraws
 * sprites, counts, merge buttons and buff text, and then the relic rows through UpdateRelicPanel.
 * Update reapplies the equipped sprites and relic markers every frame.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A scene singleton. Awake publishes this component as ItemManager.instance and copies five button
/// sprites from UIManager.instance. The UI arrays below are assigned in the Inspector and indexed
/// with fixed numbers, so each length must cover the largest index used: for example, 29 InfoText
/// entries, 11 CombineBtnImage entries and 10 EquipBtnImage entries. A shorter array throws
/// IndexOutOfRangeException the first time a redraw reaches the missing entry.
/// </summary>
public class ItemManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; if two ItemManager objects wake, the last one to run wins. Code inside this
    /// class also reads its own itemNum and relic levels through this field, so those reads go to
    /// whichever object holds the instance.
    /// </summary>
    public static ItemManager instance;
    /// <summary>
    /// Three tab buttons: index 0 for kind 1 (hair), 1 for costume and 2 for shose. TapBtnUpdate
    /// gives the selected tab BtnYellow and the other two BtnWhite.
    /// </summary>
    public Image[] TabBtnImage;
    /// <summary>
    /// Labels of the three tabs. The selected tab is recolored with gradeColor[1] and the other two
    /// with gradeColor[0].
    /// </summary>
    public Text[] TabBtnText;
    /// <summary>
    /// Previews of the equipped items: 0 hair, 1 costume, 2 shose. Their sprites come from the
    /// saved equip slot in UpdateContinue, EquipItem and UpdatePanel, and again every frame in
    /// Update.
    /// </summary>
    public Image[] ItemImage;
    public Image[] ItemBgImage;
    /// <summary>
    /// Ten equip buttons, one for each slot from 0 to 9. The slot in currentEquipItem is drawn with
    /// BtnRed and every other slot with BtnWhite.
    /// </summary>
    public Image[] EquipBtnImage;
    /// <summary>
    /// Entries 0 to 9 are the per-grade merge buttons for grades E through RR, and entry 10 is the
    /// merge-all button. Blue means at least one merge is possible and green means none is.
    /// </summary>
    public Image[] CombineBtnImage;
    public Text[] GradeText;
    /// <summary>
    /// Entry 0 holds the open kind's total buff percent. Entries 1 to 28 hold the per-grade buff
    /// values for grades 0 to 27, so the array needs 29 elements.
    /// </summary>
    public Text[] InfoText;
    /// <summary>
    /// Count labels for the first ten grades only (E to RR). Grades from L upward have no count
    /// label on this panel, though they are still counted, merged and summed.
    /// </summary>
    public Text[] NumText;
    /// <summary>
    /// Labels of the ten equip buttons. Every one is set to gradeColor[0], whatever slot is
    /// equipped.
    /// </summary>
    public Text[] EquipBtnText;
    /// <summary>
    /// Per-grade merge labels. Each shows how many more items that grade needs to complete its next
    /// set of three, computed as 3 minus the count mod 3.
    /// </summary>
    public Text[] CombineBtnText;
    /// <summary>
    /// These five sprites are copied from UIManager in Awake and are not Inspector fields.
    /// BtnYellow marks the selected tab, BtnRed the equipped slot, and BtnBlue and BtnGreen the
    /// merge state; BtnWhite is used for everything else.
    /// </summary>
    Sprite BtnWhite;
    Sprite BtnYellow;
    Sprite BtnGreen;
    Sprite BtnRed;
    Sprite BtnBlue;
    /// <summary>
    /// Indexed by the saved hair slot. Entry 0 also serves as the picture for a stored -1. There
    /// must be an entry for every slot EquipItem can receive, which is 0 to 9 from the hold
    /// buttons; otherwise the lookup throws IndexOutOfRangeException.
    /// </summary>
    public Sprite[] HairSprite;
    /// <summary>
    /// Same indexing as HairSprite, read with the saved costume slot, with entry 0 used for a
    /// stored -1.
    /// </summary>
    public Sprite[] CostumeSprite;
    /// <summary>
    /// Same indexing as HairSprite, read with the saved shose slot, with entry 0 used for a stored
    /// -1.
    /// </summary>
    public Sprite[] ShoseSprite;
    public Sprite[] RelicSprite;
    [HideInInspector] public string[] ItemGrade;
    [HideInInspector] public int[] itemSum;
    /// <summary>
    /// The per-grade counts used by merging, totals and the panel are not these arrays. They come
    /// from the hairSumE-style properties further down, each bound to its own PlayerPrefs key.
    /// </summary>
    [HideInInspector] public int[] hairSum;
    [HideInInspector] public int[] costumeSum;
    [HideInInspector] public int[] shoseSum;
    /// <summary>
    /// 1 is hair, 2 costume, 3 shose. This value picks which kind the panel, equip and merge
    /// methods act on. It is not saved, so each session opens on hair. A value outside 1 to 3
    /// matches no case in those switches, and then no counts or saved slots change.
    /// </summary>
    public int currentItemKind = 1;
    /// <summary>
    /// The slot drawn in red by TapBtnUpdate. It starts at 0, not at the saved equip slot, and
    /// keeps that value until EquipItem or TabChange assigns it. Before either of them runs, the
    /// first equip button is the highlighted one.
    /// </summary>
    int currentEquipItem = 0;
    string itemEffect;
    /// <summary>
    /// The slot of the equip button being held, from 0 to 9. IsBtnDownBtn writes it before starting
    /// the repeat, IsBtnDownTrue reads it on every tick, and TabChange resets it to 0.
    /// </summary>
    [HideInInspector] public int itemNum = 0;
    [HideInInspector] public int relicNum = 4;
    /// <summary>
    /// Per-grade buff in percent for hair, 28 entries built by GradeBuffSetting. The values repeat
    /// every five grades as 0.05, 5, 5, 25, 25.
    /// </summary>
    [HideInInspector] public float[] hairBuff;
    [HideInInspector] public float[] costumeBuff;
    [HideInInspector] public float[] shoseBuff;
    /// <summary>
    /// Per-grade count multiplier for hair: totals count each item of grade i as hairItemNumBuff[i]
    /// items. GradeBuffSetting builds most entries from the entry before, so the values depend on
    /// the fill order.
    /// </summary>
    [HideInInspector] public float[] hairItemNumBuff;
    [HideInInspector] public float[] costumeItemNumBuff;
    [HideInInspector] public float[] shoseItemNumBuff;
    /// <summary>
    /// One latch per equip slot. IsBtnDownTrue sets a slot's latch when it equips, so the 0.01 s
    /// repeat started by IsBtnDownBtn equips only once per hold. IsBtnDownBtn clears latches 0 to 8
    /// before each new hold.
    /// </summary>
    bool[] isBtnDown = new bool[10] { false, false, false, false, false, false, false, false, false, false };
    bool[] isRefineBtnDown = new bool[10] { false, false, false, false, false, false, false, false, false, false };
    int btnNum;
    /// <summary>
    /// Two colors for the relic level labels: index 0 below level 10 and index 1 from level 10
    /// upward.
    /// </summary>
    public Color[] lvColor;
    /// <summary>
    /// Index 0 is the normal text color, index 1 the selected-tab color, and index 2 the color for
    /// the count and merge label of any grade holding three or more items.
    /// </summary>
    public Color[] gradeColor;
    /// <summary>
    /// These arrays are separate from the relicSum01 to relicSum10 and relicLv01 to relicLv10
    /// properties further down, which read and write PlayerPrefs. The relic code in this class uses
    /// only those properties.
    /// </summary>
    public int[] relicSum;
    public int[] relicLv;
    /// <summary>
    /// Bases raised to the relic level in RelicNumText. Entries 0, 2, 3 and 4 are read there; entry
    /// 1 is not, because relic 1's text uses a fixed 1.2. The array needs at least five entries.
    /// </summary>
    public float[] relicBuff;
    public Text RefineInfoText;
    /// <summary>
    /// Three notice objects, one per kind (hair, costume, shose), switched on and off by
    /// ItemCallIconCheck.
    /// </summary>
    public GameObject[] CallIconItem;
    /// <summary>
    /// Multiplier form of the relic bonus, recomputed by UpdateRelicBuff. It is 1.20 when all five
    /// relic levels are 1.
    /// </summary>
    float relicBuffPow;
    /// <summary>
    /// The same bonus in percent, equal to relicBuffPow minus 1, times 100. It is shown in
    /// RelicInfoText[0] and is 20 when all levels are 1.
    /// </summary>
    float relicBuffForInfo;
    public double playerMaxHpSum;
    // 아이템 효과
    public float hairNumBuff;
    /// <summary>
    /// hairNumBuff, costumeNumBuff and shoseNumBuff hold weighted item counts from ItemNumBuffSum:
    /// each is the count times the grade multiplier, summed over the 28 grades. They are counts
    /// rather than percentages, and they stay 0 until that method runs.
    /// </summary>
    public float costumeNumBuff;
    public float shoseNumBuff;
    public Image[] RelicImage;
    public Image[] RelicRefineBtnImage;
    /// <summary>
    /// Five relic level labels. UpdateRelicPanel sets their text and color.
    /// </summary>
    public Text[] RelicLvText;
    /// <summary>
    /// Five relic bonus texts, each showing the compounded bonus at the current level.
    /// </summary>
    public Text[] RelicNumText;
    /// <summary>
    /// Five per-level description texts, one per relic, rebuilt by UpdateRelicPanel.
    /// </summary>
    public Text[] RelicInfoText;
    /// <summary>
    /// Five refine button labels, each showing the level the relic reaches after the next refine:
    /// the current level plus 1.
    /// </summary>
    public Text[] RelicRefineBtnText;
    /// <summary>
    /// Five markers. Update switches each one on every frame while the matching relic is at level
    /// 10 or higher.
    /// </summary>
    public GameObject[] CriticalRelic;
    /// <summary>
    /// Formatted total percent for hair, rebuilt on each UpdatePanel while hair is the open tab.
    /// The costume and shose strings follow the same rule for their own tabs.
    /// </summary>
    string hairBuffString;
    string costumeBuffString;
    string shoseBuffString;

    /// <summary>
    /// Runs before Start. UIManager.instance must already be assigned, because this method reads
    /// five button sprites from it.
    /// </summary>
    private void Awake()
    {
        // Published first, so later Start methods on any object can reach the manager through
        // instance.
        instance = this;
        // Reading UIManager.instance throws NullReferenceException if it has not been set yet.
        // Unity does not fix the Awake order between objects unless a script execution order is
        // configured.
        BtnWhite = UIManager.instance.BtnWhite;
        BtnYellow = UIManager.instance.BtnYellow;
        BtnGreen = UIManager.instance.BtnGreen;
        BtnRed = UIManager.instance.BtnRed;
        BtnBlue = UIManager.instance.BtnBlue;
    }
    /// <summary>
    /// Runs after every Awake, so the copied sprites exist. GradeBuffSetting fills the tables that
    /// UpdatePanel and ItemNumBuffSum read, then UpdateContinue sets the three previews from the
    /// saved slots. No UpdatePanel call happens here, so the panel texts stay as authored until
    /// something calls it.
    /// </summary>
    void Start()
    {
        GradeBuffSetting();
        UpdateContinue();
    }

    /// <summary>
    /// This builds the per-grade bonus tables for all three item kinds, with identical values for
    /// each kind. It must run before anything reads hairBuff or hairItemNumBuff, which is why Start
    /// calls it first. The arrays must be assigned in the Inspector with at least 28 entries.
    /// </summary>
    void GradeBuffSetting()
    {
        // This fills slots 0 to 27 in order, one per grade, and each count multiplier reads slot
        // i - 1, so the order cannot be changed. For the first ten slots the multipliers come out
        // as 2, 3, 1, 3, 4, 6, 7, 1, 3, 6.
        for (int i = 0; i < 28; i++)
        {
            // The buff depends on the grade's position, which is (i + 1) mod 5: position 1 gives
            // 0.05, positions 2 and 3 give 5, and positions 4 and 0 give 25. Example: i = 9 is
            // position 0 and gets 25; i = 10 is position 1 and gets 0.05.
            if (((i + 1) % 5) == 1)
            {
                hairBuff[i] = 0.05f;
                costumeBuff[i] = 0.05f;
                shoseBuff[i] = 0.05f;
            }
            else if ((((i + 1) % 5) == 2) || (((i + 1) % 5) == 3))
            {
                hairBuff[i] = 5f;
                costumeBuff[i] = 5f;
                shoseBuff[i] = 5f;
            }
            else
            {
                hairBuff[i] = 25f;
                costumeBuff[i] = 25f;
                shoseBuff[i] = 25f;
            }
            // The count multiplier takes the first matching rule. A third grade of a cycle resets
            // to 1. A fifth grade past the first cycle adds 3 to the previous slot. A fourth or
            // first grade adds 2, and any other grade adds 1. Example: i = 7 has i + 1 = 8, and 8
            // mod 5 = 3, so it resets to 1.
            if (((i + 1) > 2) && (((i + 1) % 5) == 3))
            {
                // Reset to 1. Example: i = 2 gets 1 even though slot 1 before it holds 3.
                hairItemNumBuff[i] = 1f;
                costumeItemNumBuff[i] = 1f;
                shoseItemNumBuff[i] = 1f;
            }
            else if (((i + 1) > 5) && ((i + 1) % 5 == 0))
            {
                // Adds 3 to the previous slot. Example: i = 9 has i + 1 = 10, and slot 8 holds 3,
                // so slot 9 becomes 6; i = 14 follows slot 13 in the same way.
                hairItemNumBuff[i] = (hairItemNumBuff[i - 1] + 3);
                costumeItemNumBuff[i] = (costumeItemNumBuff[i - 1] + 3);
                shoseItemNumBuff[i] = (shoseItemNumBuff[i - 1] + 3);
            }
            else if (((i + 1) >= 10) && ((i + 1) % 5 == 0))
            {
                hairItemNumBuff[i] = (hairItemNumBuff[i - 1] + 5);
                costumeItemNumBuff[i] = (costumeItemNumBuff[i - 1] + 5);
                shoseItemNumBuff[i] = (shoseItemNumBuff[i - 1] + 5);
            }
            else if ((((i + 1) % 5) == 4) || (((i + 1) % 5) == 1))
            {
                // Adds 2 to the previous slot. At i = 0 there is no previous slot, so the guard
                // uses 0 and slot 0 becomes 2. Example: i = 3 follows the reset slot 2 (value 1)
                // and becomes 3.
                hairItemNumBuff[i] = ((i > 0 ? hairItemNumBuff[i - 1] : 0) + 2);
                costumeItemNumBuff[i] = ((i > 0 ? costumeItemNumBuff[i - 1] : 0) + 2);
                shoseItemNumBuff[i] = ((i > 0 ? shoseItemNumBuff[i - 1] : 0) + 2);
            }
            else
            {
                // Adds 1 to the previous slot. This covers position 2, and position 0 in the first
                // cycle. Example: i = 4 (position 0, first cycle) takes 3 + 1 = 4; i = 6 takes 6 +
                // 1 = 7.
                hairItemNumBuff[i] = (hairItemNumBuff[i - 1] + 1);
                costumeItemNumBuff[i] = (costumeItemNumBuff[i - 1] + 1);
                shoseItemNumBuff[i] = (shoseItemNumBuff[i - 1] + 1);
            }
        }
    }
    /// <summary>
    /// Saved hair slot under the key "currenthair", which starts with a lower-case h, unlike the
    /// costume key. PlayerPrefs.GetInt returns 0 for a missing key, so a new save reads slot 0.
    /// Elsewhere, a stored -1 is drawn with sprite 0.
    /// </summary>
    public int currentHair
    {
        get { return PlayerPrefs.GetInt("currenthair"); }
        set
        {
            PlayerPrefs.SetInt("currenthair", value);
        }
    }
    /// <summary>
    /// Saved costume slot under "currentCostume". Every read and write goes straight to
    /// PlayerPrefs, so each use of the getter is a lookup, including the lookups made every frame
    /// in Update.
    /// </summary>
    public int currentCostume
    {
        get { return PlayerPrefs.GetInt("currentCostume"); }
        set
        {
            PlayerPrefs.SetInt("currentCostume", value);
        }
    }
    /// <summary>
    /// Saved shose slot under "currentShose". TabChange also uses it as the fallback for any kind
    /// other than 1 or 2.
    /// </summary>
    public int currentShose
    {
        get { return PlayerPrefs.GetInt("currentShose"); }
        set
        {
            PlayerPrefs.SetInt("currentShose", value);
        }
    }

    #region 아이템 갯수 세팅
    /// <summary>
    /// Kind 1 reloads the hair counts, 2 costume and 3 shose; any other value does nothing.
    /// TabChange calls it right after switching kinds.
    /// </summary>
    public void ItemSumGet(int itemKind)
    {
        // The kind numbers match currentItemKind: 1 hair, 2 costume, 3 shose.
        switch (itemKind)
        {
            case 1:
                HairSumGet();
                break;
            case 2:
                CostumeSumGet();
                break;
            case 3:
                ShoseSumGet();
                break;
        }
    }

    /// <summary>
    /// Writes the 28 counts of one kind to their PlayerPrefs keys. TabChange calls it for the kind
    /// being left, and CombineItem and CombineAllBtn call it after merging. A kind outside 1 to 3
    /// writes nothing.
    /// </summary>
    public void ItemSumSet(int itemKind)
    {
        switch (itemKind)
        {
            case 1:
                // Each key is the kind name plus the grade letters, 28 per kind, in grade order E,
                // D, C, B, A, AA, S, SS, R, RR, L, LL, M, MM, U, UU, Z, ZZ, O, OO, V, VV, X, XX,
                // Y, YY, W, WW. Each hairSum property reads this same key, so each line stores the
                // value it just read from that key.
                PlayerPrefs.SetInt("hairE", hairSumE);
                PlayerPrefs.SetInt("hairD", hairSumD);
                PlayerPrefs.SetInt("hairC", hairSumC);
                PlayerPrefs.SetInt("hairB", hairSumB);
                PlayerPrefs.SetInt("hairA", hairSumA);
                PlayerPrefs.SetInt("hairAA", hairSumAA);
                PlayerPrefs.SetInt("hairS", hairSumS);
                PlayerPrefs.SetInt("hairSS", hairSumSS);
                PlayerPrefs.SetInt("hairR", hairSumR);
                PlayerPrefs.SetInt("hairRR", hairSumRR);
                PlayerPrefs.SetInt("hairL", hairSumL);
                PlayerPrefs.SetInt("hairLL", hairSumLL);
                PlayerPrefs.SetInt("hairM", hairSumM);
                // The MM grade is stored under "hairMm" with a lower-case m, and the hairSumMM
                // property uses the same key. Changing one without the other would split that
                // grade's count across two keys.
                PlayerPrefs.SetInt("hairMm", hairSumMM);
                PlayerPrefs.SetInt("hairU", hairSumU);
                PlayerPrefs.SetInt("hairUU", hairSumUU);
                PlayerPrefs.SetInt("hairZ", hairSumZ);
                PlayerPrefs.SetInt("hairZZ", hairSumZZ);
                PlayerPrefs.SetInt("hairO", hairSumO);
                PlayerPrefs.SetInt("hairOO", hairSumOO);
                PlayerPrefs.SetInt("hairV", hairSumV);
                PlayerPrefs.SetInt("hairVV", hairSumVV);
                PlayerPrefs.SetInt("hairX", hairSumX);
                PlayerPrefs.SetInt("hairXX", hairSumXX);
                PlayerPrefs.SetInt("hairY", hairSumY);
                PlayerPrefs.SetInt("hairYY", hairSumYY);
                PlayerPrefs.SetInt("hairW", hairSumW);
                PlayerPrefs.SetInt("hairWW", hairSumWW);
                break;
            case 2:
                // Costume counts use the same grade order and key pattern as hair.
                PlayerPrefs.SetInt("costumeE", costumeSumE);
                PlayerPrefs.SetInt("costumeD", costumeSumD);
                PlayerPrefs.SetInt("costumeC", costumeSumC);
                PlayerPrefs.SetInt("costumeB", costumeSumB);
                PlayerPrefs.SetInt("costumeA", costumeSumA);
                PlayerPrefs.SetInt("costumeAA", costumeSumAA);
                PlayerPrefs.SetInt("costumeS", costumeSumS);
                PlayerPrefs.SetInt("costumeSS", costumeSumSS);
                PlayerPrefs.SetInt("costumeR", costumeSumR);
                PlayerPrefs.SetInt("costumeRR", costumeSumRR);
                PlayerPrefs.SetInt("costumeL", costumeSumL);
                PlayerPrefs.SetInt("costumeLL", costumeSumLL);
                PlayerPrefs.SetInt("costumeM", costumeSumM);
                // Same lower-case m key as the costumeSumMM property.
                PlayerPrefs.SetInt("costumeMm", costumeSumMM);
                PlayerPrefs.SetInt("costumeU", costumeSumU);
                PlayerPrefs.SetInt("costumeUU", costumeSumUU);
                PlayerPrefs.SetInt("costumeZ", costumeSumZ);
                PlayerPrefs.SetInt("costumeZZ", costumeSumZZ);
                PlayerPrefs.SetInt("costumeO", costumeSumO);
                PlayerPrefs.SetInt("costumeOO", costumeSumOO);
                PlayerPrefs.SetInt("costumeV", costumeSumV);
                PlayerPrefs.SetInt("costumeVV", costumeSumVV);
                PlayerPrefs.SetInt("costumeX", costumeSumX);
                PlayerPrefs.SetInt("costumeXX", costumeSumXX);
                PlayerPrefs.SetInt("costumeY", costumeSumY);
                PlayerPrefs.SetInt("costumeYY", costumeSumYY);
                PlayerPrefs.SetInt("costumeW", costumeSumW);
                PlayerPrefs.SetInt("costumeWW", costumeSumWW);
                break;
            case 3:
                // Shose counts use the same grade order and key pattern as hair.
                PlayerPrefs.SetInt("shoseE", shoseSumE);
                PlayerPrefs.SetInt("shoseD", shoseSumD);
                PlayerPrefs.SetInt("shoseC", shoseSumC);
                PlayerPrefs.SetInt("shoseB", shoseSumB);
                PlayerPrefs.SetInt("shoseA", shoseSumA);
                PlayerPrefs.SetInt("shoseAA", shoseSumAA);
                PlayerPrefs.SetInt("shoseS", shoseSumS);
                PlayerPrefs.SetInt("shoseSS", shoseSumSS);
                PlayerPrefs.SetInt("shoseR", shoseSumR);
                PlayerPrefs.SetInt("shoseRR", shoseSumRR);
                PlayerPrefs.SetInt("shoseL", shoseSumL);
                PlayerPrefs.SetInt("shoseLL", shoseSumLL);
                PlayerPrefs.SetInt("shoseM", shoseSumM);
                // Same lower-case m key as the shoseSumMM property.
                PlayerPrefs.SetInt("shoseMm", shoseSumMM);
                PlayerPrefs.SetInt("shoseU", shoseSumU);
                PlayerPrefs.SetInt("shoseUU", shoseSumUU);
                PlayerPrefs.SetInt("shoseZ", shoseSumZ);
                PlayerPrefs.SetInt("shoseZZ", shoseSumZZ);
                PlayerPrefs.SetInt("shoseO", shoseSumO);
                PlayerPrefs.SetInt("shoseOO", shoseSumOO);
                PlayerPrefs.SetInt("shoseV", shoseSumV);
                PlayerPrefs.SetInt("shoseVV", shoseSumVV);
                PlayerPrefs.SetInt("shoseX", shoseSumX);
                PlayerPrefs.SetInt("shoseXX", shoseSumXX);
                PlayerPrefs.SetInt("shoseY", shoseSumY);
                PlayerPrefs.SetInt("shoseYY", shoseSumYY);
                PlayerPrefs.SetInt("shoseW", shoseSumW);
                PlayerPrefs.SetInt("shoseWW", shoseSumWW);
                break;
        }
    }

    /// <summary>
    /// Loads all 28 hair counts. Each assignment reads a key and, through the property setter,
    /// writes the same value back under that key. After this call every hair key exists in
    /// PlayerPrefs, with missing ones stored as 0.
    /// </summary>
    private void HairSumGet()
    {
        hairSumE = PlayerPrefs.GetInt("hairE");
        hairSumD = PlayerPrefs.GetInt("hairD");
        hairSumC = PlayerPrefs.GetInt("hairC");
        hairSumB = PlayerPrefs.GetInt("hairB");
        hairSumA = PlayerPrefs.GetInt("hairA");
        hairSumAA = PlayerPrefs.GetInt("hairAA");
        hairSumS = PlayerPrefs.GetInt("hairS");
        hairSumSS = PlayerPrefs.GetInt("hairSS");
        hairSumR = PlayerPrefs.GetInt("hairR");
        hairSumRR = PlayerPrefs.GetInt("hairRR");
        hairSumL = PlayerPrefs.GetInt("hairL");
        hairSumLL = PlayerPrefs.GetInt("hairLL");
        hairSumM = PlayerPrefs.GetInt("hairM");
        // Reads "hairMm", the same key the hairSumMM property uses.
        hairSumMM = PlayerPrefs.GetInt("hairMm");
        hairSumU = PlayerPrefs.GetInt("hairU");
        hairSumUU = PlayerPrefs.GetInt("hairUU");
        hairSumZ = PlayerPrefs.GetInt("hairZ");
        hairSumZZ = PlayerPrefs.GetInt("hairZZ");
        hairSumO = PlayerPrefs.GetInt("hairO");
        hairSumOO = PlayerPrefs.GetInt("hairOO");
        hairSumV = PlayerPrefs.GetInt("hairV");
        hairSumVV = PlayerPrefs.GetInt("hairVV");
        hairSumX = PlayerPrefs.GetInt("hairX");
        hairSumXX = PlayerPrefs.GetInt("hairXX");
        hairSumY = PlayerPrefs.GetInt("hairY");
        hairSumYY = PlayerPrefs.GetInt("hairYY");
        hairSumW = PlayerPrefs.GetInt("hairW");
        hairSumWW = PlayerPrefs.GetInt("hairWW");
    }

    /// <summary>
    /// Same as HairSumGet for the costume keys; missing keys are read and saved as 0.
    /// </summary>
    private void CostumeSumGet()
    {
        costumeSumE = PlayerPrefs.GetInt("costumeE");
        costumeSumD = PlayerPrefs.GetInt("costumeD");
        costumeSumC = PlayerPrefs.GetInt("costumeC");
        costumeSumB = PlayerPrefs.GetInt("costumeB");
        costumeSumA = PlayerPrefs.GetInt("costumeA");
        costumeSumAA = PlayerPrefs.GetInt("costumeAA");
        costumeSumS = PlayerPrefs.GetInt("costumeS");
        costumeSumSS = PlayerPrefs.GetInt("costumeSS");
        costumeSumR = PlayerPrefs.GetInt("costumeR");
        costumeSumRR = PlayerPrefs.GetInt("costumeRR");
        costumeSumL = PlayerPrefs.GetInt("costumeL");
        costumeSumLL = PlayerPrefs.GetInt("costumeLL");
        costumeSumM = PlayerPrefs.GetInt("costumeM");
        costumeSumMM = PlayerPrefs.GetInt("costumeMm");
        costumeSumU = PlayerPrefs.GetInt("costumeU");
        costumeSumUU = PlayerPrefs.GetInt("costumeUU");
        costumeSumZ = PlayerPrefs.GetInt("costumeZ");
        costumeSumZZ = PlayerPrefs.GetInt("costumeZZ");
        costumeSumO = PlayerPrefs.GetInt("costumeO");
        costumeSumOO = PlayerPrefs.GetInt("costumeOO");
        costumeSumV = PlayerPrefs.GetInt("costumeV");
        costumeSumVV = PlayerPrefs.GetInt("costumeVV");
        costumeSumX = PlayerPrefs.GetInt("costumeX");
        costumeSumXX = PlayerPrefs.GetInt("costumeXX");
        costumeSumY = PlayerPrefs.GetInt("costumeY");
        costumeSumYY = PlayerPrefs.GetInt("costumeYY");
        costumeSumW = PlayerPrefs.GetInt("costumeW");
        costumeSumWW = PlayerPrefs.GetInt("costumeWW");
    }

    /// <summary>
    /// Same as HairSumGet for the shose keys; missing keys are read and saved as 0.
    /// </summary>
    private void ShoseSumGet()
    {
        shoseSumE = PlayerPrefs.GetInt("shoseE");
        shoseSumD = PlayerPrefs.GetInt("shoseD");
        shoseSumC = PlayerPrefs.GetInt("shoseC");
        shoseSumB = PlayerPrefs.GetInt("shoseB");
        shoseSumA = PlayerPrefs.GetInt("shoseA");
        shoseSumAA = PlayerPrefs.GetInt("shoseAA");
        shoseSumS = PlayerPrefs.GetInt("shoseS");
        shoseSumSS = PlayerPrefs.GetInt("shoseSS");
        shoseSumR = PlayerPrefs.GetInt("shoseR");
        shoseSumRR = PlayerPrefs.GetInt("shoseRR");
        shoseSumL = PlayerPrefs.GetInt("shoseL");
        shoseSumLL = PlayerPrefs.GetInt("shoseLL");
        shoseSumM = PlayerPrefs.GetInt("shoseM");
        shoseSumMM = PlayerPrefs.GetInt("shoseMm");
        shoseSumU = PlayerPrefs.GetInt("shoseU");
        shoseSumUU = PlayerPrefs.GetInt("shoseUU");
        shoseSumZ = PlayerPrefs.GetInt("shoseZ");
        shoseSumZZ = PlayerPrefs.GetInt("shoseZZ");
        shoseSumO = PlayerPrefs.GetInt("shoseO");
        shoseSumOO = PlayerPrefs.GetInt("shoseOO");
        shoseSumV = PlayerPrefs.GetInt("shoseV");
        shoseSumVV = PlayerPrefs.GetInt("shoseVV");
        shoseSumX = PlayerPrefs.GetInt("shoseX");
        shoseSumXX = PlayerPrefs.GetInt("shoseXX");
        shoseSumY = PlayerPrefs.GetInt("shoseY");
        shoseSumYY = PlayerPrefs.GetInt("shoseYY");
        shoseSumW = PlayerPrefs.GetInt("shoseW");
        shoseSumWW = PlayerPrefs.GetInt("shoseWW");
    }
    #endregion
    /// <summary>
    /// Shows a kind's notice icon when that kind holds at least one item of grade A or higher.
    /// Items of grades E to B alone never turn an icon on. Each kind is checked on its own, so all
    /// three icons can be on at once.
    /// </summary>
    public void ItemCallIconCheck()
    {
        // Checks grades A (index 4) through WW. Each term is a PlayerPrefs lookup, and the ||
        // chain stops at the first grade holding 1 or more.
        if (hairSumA >= 1 || hairSumAA >= 1 || hairSumS >= 1 || hairSumSS >= 1 || hairSumR >= 1 || hairSumRR >= 1 || hairSumL >= 1 ||
            hairSumLL >= 1 || hairSumM >= 1 || hairSumMM >= 1 || hairSumU >= 1 || hairSumUU >= 1 || hairSumZ >= 1 ||
            hairSumZZ >= 1 || hairSumO >= 1 || hairSumOO >= 1 || hairSumV >= 1 || hairSumVV >= 1 || hairSumX >= 1 || hairSumXX >= 1 || hairSumY >= 1 || hairSumYY >= 1 || hairSumW >= 1 || hairSumWW >= 1)
        {
            CallIconItem[0].SetActive(true);
        }
        else
        {
            CallIconItem[0].SetActive(false);
        }
        // Same rule for costume, driving icon 1.
        if (costumeSumA >= 1 || costumeSumAA >= 1 || costumeSumS >= 1 || costumeSumSS >= 1 || costumeSumR >= 1 || costumeSumRR >= 1 || costumeSumL >= 1 ||
            costumeSumLL >= 1 || costumeSumM >= 1 || costumeSumMM >= 1 || costumeSumU >= 1 || costumeSumUU >= 1 || costumeSumZ >= 1 ||
            costumeSumZZ >= 1 || costumeSumO >= 1 || costumeSumOO >= 1 || costumeSumV >= 1 || costumeSumVV >= 1 || costumeSumX >= 1 || costumeSumXX >= 1 || costumeSumY >= 1 || costumeSumYY >= 1 || costumeSumW >= 1 || costumeSumWW >= 1)
        {
            CallIconItem[1].SetActive(true);
        }
        else
        {
            CallIconItem[1].SetActive(false);
        }
        // Same rule for shose, driving icon 2. CallIconItem therefore needs at least three
        // entries.
        if (shoseSumA >= 1 || shoseSumAA >= 1 || shoseSumS >= 1 || shoseSumSS >= 1 || shoseSumR >= 1 || shoseSumRR >= 1 || shoseSumL >= 1 ||
            shoseSumLL >= 1 || shoseSumM >= 1 || shoseSumMM >= 1 || shoseSumU >= 1 || shoseSumUU >= 1 || shoseSumZ >= 1 ||
            shoseSumZZ >= 1 || shoseSumO >= 1 || shoseSumOO >= 1 || shoseSumV >= 1 || shoseSumVV >= 1 || shoseSumX >= 1 || shoseSumXX >= 1 || shoseSumY >= 1 || shoseSumYY >= 1 || shoseSumW >= 1 || shoseSumWW >= 1)
        {
            CallIconItem[2].SetActive(true);
        }
        else
        {
            CallIconItem[2].SetActive(false);
        }
    }

    // 레릭의 값이 바뀔 때마다 실행
    public void UpdateRelicBuff()
    {
        // 레릭의 값에 들어갈 계산식
        relicBuffPow = (float)(1.20 + ((relicLv01 - 1) * 0.004) + ((relicLv02 - 1) * 0.004) + ((relicLv03 - 1) * 0.004) + ((relicLv04 - 1) * 0.004) + ((relicLv05 - 1) * 0.004));
        // Both values come only from the five relic levels. relicBuffPow is 1.20 plus 0.004 for
        // each level above 1 on each relic, and relicBuffForInfo is the same figure in percent.
        // Example: levels 11, 1, 1, 1, 1 give 1.24 and 24. A missing level reads 0 and counts as
        // one level below 1, so five unsaved relics give 1.18 and 18.
        relicBuffForInfo = (float)(20 + ((relicLv01 - 1) * 0.4) + ((relicLv02 - 1) * 0.4) + ((relicLv03 - 1) * 0.4) + ((relicLv04 - 1) * 0.4) + ((relicLv05 - 1) * 0.4));
    }

    /// <summary>
    /// Total bonus count per kind is the sum over the 28 grades of the item count times that
    /// grade's multiplier. Example: 4 E items at multiplier 2 plus 1 D item at multiplier 3 gives
    /// 11. The multiplier arrays must hold at least 28 entries, all filled by GradeBuffSetting.
    /// </summary>
    public void ItemNumBuffSum()
    {
        // Weighted hair count. Example with the table from GradeBuffSetting: 2 items of grade A
        // (multiplier 4) and 1 of grade AA (multiplier 6) give 2 × 4 + 1 × 6 = 14. Each term reads
        // its count from PlayerPrefs, so the sum reflects the saved counts, not the tab on screen.
        hairNumBuff = (hairSumE * hairItemNumBuff[0]) +
            (hairSumD * hairItemNumBuff[1]) +
            (hairSumC * hairItemNumBuff[2]) +
            (hairSumB * hairItemNumBuff[3]) +
            (hairSumA * hairItemNumBuff[4]) +
            (hairSumAA * hairItemNumBuff[5]) +
            (hairSumS * hairItemNumBuff[6]) +
            (hairSumSS * hairItemNumBuff[7]) +
            (hairSumR * hairItemNumBuff[8]) +
            (hairSumRR * hairItemNumBuff[9]) +
            (hairSumL * hairItemNumBuff[10]) +
            (hairSumLL * hairItemNumBuff[11]) +
            (hairSumM * hairItemNumBuff[12]) +
            (hairSumMM * hairItemNumBuff[13]) +
            (hairSumU * hairItemNumBuff[14]) +
            (hairSumUU * hairItemNumBuff[15]) +
            (hairSumZ * hairItemNumBuff[16]) +
            (hairSumZZ * hairItemNumBuff[17]) +
            (hairSumO * hairItemNumBuff[18]) +
            (hairSumOO * hairItemNumBuff[19]) +
            (hairSumV * hairItemNumBuff[20]) +
            (hairSumVV * hairItemNumBuff[21]) +
            (hairSumX * hairItemNumBuff[22]) +
            (hairSumXX * hairItemNumBuff[23]) +
            (hairSumY * hairItemNumBuff[24]) +
            (hairSumYY * hairItemNumBuff[25]) +
            (hairSumW * hairItemNumBuff[26]) +
            (hairSumWW * hairItemNumBuff[27]);
        // Computed for costume even while another tab is open, so each call refreshes all three
        // totals.
        costumeNumBuff = (costumeSumE * costumeItemNumBuff[0]) +
        (costumeSumD * costumeItemNumBuff[1]) +
        (costumeSumC * costumeItemNumBuff[2]) +
        (costumeSumB * costumeItemNumBuff[3]) +
        (costumeSumA * costumeItemNumBuff[4]) +
        (costumeSumAA * costumeItemNumBuff[5]) +
        (costumeSumS * costumeItemNumBuff[6]) +
        (costumeSumSS * costumeItemNumBuff[7]) +
        (costumeSumR * costumeItemNumBuff[8]) +
        (costumeSumRR * costumeItemNumBuff[9]) +
        (costumeSumL * costumeItemNumBuff[10]) +
        (costumeSumLL * costumeItemNumBuff[11]) +
        (costumeSumM * costumeItemNumBuff[12]) +
        (costumeSumMM * costumeItemNumBuff[13]) +
        (costumeSumU * costumeItemNumBuff[14]) +
        (costumeSumUU * costumeItemNumBuff[15]) +
        (costumeSumZ * costumeItemNumBuff[16]) +
        (costumeSumZZ * costumeItemNumBuff[17]) +
        (costumeSumO * costumeItemNumBuff[18]) +
        (costumeSumOO * costumeItemNumBuff[19]) +
        (costumeSumV * costumeItemNumBuff[20]) +
        (costumeSumVV * costumeItemNumBuff[21]) +
        (costumeSumX * costumeItemNumBuff[22]) +
        (costumeSumXX * costumeItemNumBuff[23]) +
        (costumeSumY * costumeItemNumBuff[24]) +
        (costumeSumYY * costumeItemNumBuff[25]) +
        (costumeSumW * costumeItemNumBuff[26]) +
        (costumeSumWW * costumeItemNumBuff[27]);
        // Same for shose. EquipItem calls this method after redrawing the panel, so the three
        // totals are current after every equip.
        shoseNumBuff = (shoseSumE * shoseItemNumBuff[0]) +
        (shoseSumD * shoseItemNumBuff[1]) +
        (shoseSumC * shoseItemNumBuff[2]) +
        (shoseSumB * shoseItemNumBuff[3]) +
        (shoseSumA * shoseItemNumBuff[4]) +
        (shoseSumAA * shoseItemNumBuff[5]) +
        (shoseSumS * shoseItemNumBuff[6]) +
        (shoseSumSS * shoseItemNumBuff[7]) +
        (shoseSumR * shoseItemNumBuff[8]) +
        (shoseSumRR * shoseItemNumBuff[9]) +
        (shoseSumL * shoseItemNumBuff[10]) +
        (shoseSumLL * shoseItemNumBuff[11]) +
        (shoseSumM * shoseItemNumBuff[12]) +
        (shoseSumMM * shoseItemNumBuff[13]) +
        (shoseSumU * shoseItemNumBuff[14]) +
        (shoseSumUU * shoseItemNumBuff[15]) +
        (shoseSumZ * shoseItemNumBuff[16]) +
        (shoseSumZZ * shoseItemNumBuff[17]) +
        (shoseSumO * shoseItemNumBuff[18]) +
        (shoseSumOO * shoseItemNumBuff[19]) +
        (shoseSumV * shoseItemNumBuff[20]) +
        (shoseSumVV * shoseItemNumBuff[21]) +
        (shoseSumX * shoseItemNumBuff[22]) +
        (shoseSumXX * shoseItemNumBuff[23]) +
        (shoseSumY * shoseItemNumBuff[24]) +
        (shoseSumYY * shoseItemNumBuff[25]) +
        (shoseSumW * shoseItemNumBuff[26]) +
        (shoseSumWW * shoseItemNumBuff[27]);
    }
    // 아이템 종류 바꾸기
    public void TabChange(int num)
    {
        // The tab sound plays even when the chosen tab is already open, and all the later steps
        // still run.
        AudioManager.instance.PlayTabSound();
        // Saves the counts of the kind being left before currentItemKind changes. After the
        // change, ItemSumSet would write the new kind instead.
        ItemSumSet(currentItemKind);
        currentItemKind = num;
        // Loads the counts of the newly chosen kind.
        ItemSumGet(currentItemKind);
        // After a tab switch, the new kind's equipped slot is the one drawn highlighted.
        currentEquipItem = currentItemKind == 1 ? currentHair : currentItemKind == 2 ? currentCostume : currentShose;
        // Resets the held slot; IsBtnDownBtn sets it again on the next press.
        ItemManager.instance.itemNum = 0;
        // Refreshes the three previews from the saved slots. UpdatePanel, called next, sets the
        // same sprites again before drawing the rest.
        ItemManager.instance.UpdateContinue();
        // Redraws the tab colors, equip highlight, counts, merge buttons, buff text and relic rows
        // for the new kind.
        UpdatePanel();
    }
    // 장착
    public void EquipItem(int num)
    {
        // IsBtnDownTrue calls this on the first tick of a hold. The button sound plays before any
        // check.
        AudioManager.instance.PlayBtnSound();
        // The highlighted slot follows the clicked one, even when the kind matches no case below.
        currentEquipItem = num;
        // Saves the slot only for the open kind; the other kinds keep their saved slots. The
        // sprite lookup uses the slot just written, so num must be a valid index into that kind's
        // sprite array.
        switch (currentItemKind)
        {
            case 1:
                // Writing the property stores the slot in PlayerPrefs straight away.
                currentHair = num;
                ItemImage[0].sprite = HairSprite[currentHair];
                break;
            case 2:
                currentCostume = num;
                ItemImage[1].sprite = CostumeSprite[currentCostume];
                break;
            case 3:
                currentShose = num;
                ItemImage[2].sprite = ShoseSprite[currentShose];
                break;
        }
        // Redraws the panel, then recomputes hairNumBuff, costumeNumBuff and shoseNumBuff from the
        // current counts.
        UpdatePanel();
        ItemNumBuffSum();
    }
    // 개별합성
    public void CombineItem(int num)
    {
        // num is the index of the source grade, from 0 for E up to 26 for W. Three items of that
        // grade become one item of the next grade. The sound plays whether or not a merge happens.
        AudioManager.instance.PlayComSound();
        // Only the open kind's counts change.
        switch (currentItemKind)
        {
            case 1:
                // At most one branch runs per call. Example: with 7 hair E items, num 0 leaves 4 E
                // and adds 1 D; with 2 E items nothing changes. num 27 (WW) and any other value
                // match no branch, since WW is the top grade.
                if (num == 0 && hairSumE >= 3)
                {
                    // Each -= and += goes through a property, so the new counts are written to
                    // PlayerPrefs immediately.
                    hairSumE -= 3;
                    hairSumD += 1;
                }
                else if (num == 1 && hairSumD >= 3)
                {
                    hairSumD -= 3;
                    hairSumC += 1;
                }
                else if (num == 2 && hairSumC >= 3)
                {
                    hairSumC -= 3;
                    hairSumB += 1;
                }
                else if (num == 3 && hairSumB >= 3)
                {
                    hairSumB -= 3;
                    hairSumA += 1;
                }
                else if (num == 4 && hairSumA >= 3)
                {
                    hairSumA -= 3;
                    hairSumAA += 1;
                }
                else if (num == 5 && hairSumAA >= 3)
                {
                    hairSumAA -= 3;
                    hairSumS += 1;
                }
                else if (num == 6 && hairSumS >= 3)
                {
                    hairSumS -= 3;
                    hairSumSS += 1;
                }
                else if (num == 7 && hairSumSS >= 3)
                {
                    hairSumSS -= 3;
                    hairSumR += 1;
                }
                else if (num == 8 && hairSumR >= 3)
                {
                    hairSumR -= 3;
                    hairSumRR += 1;
                }
                else if (num == 9 && hairSumRR >= 3)
                {
                    hairSumRR -= 3;
                    hairSumL += 1;
                }
                else if (num == 10 && hairSumL >= 3)
                {
                    hairSumL -= 3;
                    hairSumLL += 1;
                }
                else if (num == 11 && hairSumLL >= 3)
                {
                    hairSumLL -= 3;
                    hairSumM += 1;
                }
                else if (num == 12 && hairSumM >= 3)
                {
                    hairSumM -= 3;
                    hairSumMM += 1;
                }
                else if (num == 13 && hairSumMM >= 3)
                {
                    hairSumMM -= 3;
                    hairSumU += 1;
                }
                else if (num == 14 && hairSumU >= 3)
                {
                    hairSumU -= 3;
                    hairSumUU += 1;
                }
                else if (num == 15 && hairSumUU >= 3)
                {
                    hairSumUU -= 3;
                    hairSumZ += 1;
                }
                else if (num == 16 && hairSumZ >= 3)
                {
                    hairSumZ -= 3;
                    hairSumZZ += 1;
                }
                else if (num == 17 && hairSumZZ >= 3)
                {
                    hairSumZZ -= 3;
                    hairSumO += 1;
                }
                else if (num == 18 && hairSumO >= 3)
                {
                    hairSumO -= 3;
                    hairSumOO += 1;
                }
                else if (num == 19 && hairSumOO >= 3)
                {
                    hairSumOO -= 3;
                    hairSumV += 1;
                }
                else if (num == 20 && hairSumV >= 3)
                {
                    hairSumV -= 3;
                    hairSumVV += 1;
                }
                else if (num == 21 && hairSumVV >= 3)
                {
                    hairSumVV -= 3;
                    hairSumX += 1;
                }
                else if (num == 22 && hairSumX >= 3)
                {
                    hairSumX -= 3;
                    hairSumXX += 1;
                }
                else if (num == 23 && hairSumXX >= 3)
                {
                    hairSumXX -= 3;
                    hairSumY += 1;
                }
                else if (num == 24 && hairSumY >= 3)
                {
                    hairSumY -= 3;
                    hairSumYY += 1;
                }
                else if (num == 25 && hairSumYY >= 3)
                {
                    hairSumYY -= 3;
                    hairSumW += 1;
                }
                else if (num == 26 && hairSumW >= 3)
                {
                    // The last step, W to WW. No branch merges WW any further.
                    hairSumW -= 3;
                    hairSumWW += 1;
                }
                // Writes every hair count again, including the ones this call did not touch. It
                // runs even when no branch merged.
                ItemSumSet(currentItemKind);
                break;
            case 2:
                // Costume follows the same chain of 27 merge steps as hair, keyed by the same num
                // values.
                if (num == 0 && costumeSumE >= 3)
                {
                    costumeSumE -= 3;
                    costumeSumD += 1;
                }
                else if (num == 1 && costumeSumD >= 3)
                {
                    costumeSumD -= 3;
                    costumeSumC += 1;
                }
                else if (num == 2 && costumeSumC >= 3)
                {
                    costumeSumC -= 3;
                    costumeSumB += 1;
                }
                else if (num == 3 && costumeSumB >= 3)
                {
                    costumeSumB -= 3;
                    costumeSumA += 1;
                }
                else if (num == 4 && costumeSumA >= 3)
                {
                    costumeSumA -= 3;
                    costumeSumAA += 1;
                }
                else if (num == 5 && costumeSumAA >= 3)
                {
                    costumeSumAA -= 3;
                    costumeSumS += 1;
                }
                else if (num == 6 && costumeSumS >= 3)
                {
                    costumeSumS -= 3;
                    costumeSumSS += 1;
                }
                else if (num == 7 && costumeSumSS >= 3)
                {
                    costumeSumSS -= 3;
                    costumeSumR += 1;
                }
                else if (num == 8 && costumeSumR >= 3)
                {
                    costumeSumR -= 3;
                    costumeSumRR += 1;
                }
                else if (num == 9 && costumeSumRR >= 3)
                {
                    costumeSumRR -= 3;
                    costumeSumL += 1;
                }
                else if (num == 10 && costumeSumL >= 3)
                {
                    costumeSumL -= 3;
                    costumeSumLL += 1;
                }
                else if (num == 11 && costumeSumLL >= 3)
                {
                    costumeSumLL -= 3;
                    costumeSumM += 1;
                }
                else if (num == 12 && costumeSumM >= 3)
                {
                    costumeSumM -= 3;
                    costumeSumMM += 1;
                }
                else if (num == 13 && costumeSumMM >= 3)
                {
                    costumeSumMM -= 3;
                    costumeSumU += 1;
                }
                else if (num == 14 && costumeSumU >= 3)
                {
                    costumeSumU -= 3;
                    costumeSumUU += 1;
                }
                else if (num == 15 && costumeSumUU >= 3)
                {
                    costumeSumUU -= 3;
                    costumeSumZ += 1;
                }
                else if (num == 16 && costumeSumZ >= 3)
                {
                    costumeSumZ -= 3;
                    costumeSumZZ += 1;
                }
                else if (num == 17 && costumeSumZZ >= 3)
                {
                    costumeSumZZ -= 3;
                    costumeSumO += 1;
                }
                else if (num == 18 && costumeSumO >= 3)
                {
                    costumeSumO -= 3;
                    costumeSumOO += 1;
                }
                else if (num == 19 && costumeSumOO >= 3)
                {
                    costumeSumOO -= 3;
                    costumeSumV += 1;
                }
                else if (num == 20 && costumeSumV >= 3)
                {
                    costumeSumV -= 3;
                    costumeSumVV += 1;
                }
                else if (num == 21 && costumeSumVV >= 3)
                {
                    costumeSumVV -= 3;
                    costumeSumX += 1;
                }
                else if (num == 22 && costumeSumX >= 3)
                {
                    costumeSumX -= 3;
                    costumeSumXX += 1;
                }
                else if (num == 23 && costumeSumXX >= 3)
                {
                    costumeSumXX -= 3;
                    costumeSumY += 1;
                }
                else if (num == 24 && costumeSumY >= 3)
                {
                    costumeSumY -= 3;
                    costumeSumYY += 1;
                }
                else if (num == 25 && costumeSumYY >= 3)
                {
                    costumeSumYY -= 3;
                    costumeSumW += 1;
                }
                else if (num == 26 && costumeSumW >= 3)
                {
                    costumeSumW -= 3;
                    costumeSumWW += 1;
                }
                // Saves the costume counts. It runs even when no branch merged.
                ItemSumSet(currentItemKind);
                break;
            case 3:
                // Shose follows the same 27 steps, keyed by the same num values.
                if (num == 0 && shoseSumE >= 3)
                {
                    shoseSumE -= 3;
                    shoseSumD += 1;
                }
                else if (num == 1 && shoseSumD >= 3)
                {
                    shoseSumD -= 3;
                    shoseSumC += 1;
                }
                else if (num == 2 && shoseSumC >= 3)
                {
                    shoseSumC -= 3;
                    shoseSumB += 1;
                }
                else if (num == 3 && shoseSumB >= 3)
                {
                    shoseSumB -= 3;
                    shoseSumA += 1;
                }
                else if (num == 4 && shoseSumA >= 3)
                {
                    shoseSumA -= 3;
                    shoseSumAA += 1;
                }
                else if (num == 5 && shoseSumAA >= 3)
                {
                    shoseSumAA -= 3;
                    shoseSumS += 1;
                }
                else if (num == 6 && shoseSumS >= 3)
                {
                    shoseSumS -= 3;
                    shoseSumSS += 1;
                }
                else if (num == 7 && shoseSumSS >= 3)
                {
                    shoseSumSS -= 3;
                    shoseSumR += 1;
                }
                else if (num == 8 && shoseSumR >= 3)
                {
                    shoseSumR -= 3;
                    shoseSumRR += 1;
                }
                else if (num == 9 && shoseSumRR >= 3)
                {
                    shoseSumRR -= 3;
                    shoseSumL += 1;
                }
                else if (num == 10 && shoseSumL >= 3)
                {
                    shoseSumL -= 3;
                    shoseSumLL += 1;
                }
                else if (num == 11 && shoseSumLL >= 3)
                {
                    shoseSumLL -= 3;
                    shoseSumM += 1;
                }
                else if (num == 12 && shoseSumM >= 3)
                {
                    shoseSumM -= 3;
                    shoseSumMM += 1;
                }
                else if (num == 13 && shoseSumMM >= 3)
                {
                    shoseSumMM -= 3;
                    shoseSumU += 1;
                }
                else if (num == 14 && shoseSumU >= 3)
                {
                    shoseSumU -= 3;
                    shoseSumUU += 1;
                }
                else if (num == 15 && shoseSumUU >= 3)
                {
                    shoseSumUU -= 3;
                    shoseSumZ += 1;
                }
                else if (num == 16 && shoseSumZ >= 3)
                {
                    shoseSumZ -= 3;
                    shoseSumZZ += 1;
                }
                else if (num == 17 && shoseSumZZ >= 3)
                {
                    shoseSumZZ -= 3;
                    shoseSumO += 1;
                }
                else if (num == 18 && shoseSumO >= 3)
                {
                    shoseSumO -= 3;
                    shoseSumOO += 1;
                }
                else if (num == 19 && shoseSumOO >= 3)
                {
                    shoseSumOO -= 3;
                    shoseSumV += 1;
                }
                else if (num == 20 && shoseSumV >= 3)
                {
                    shoseSumV -= 3;
                    shoseSumVV += 1;
                }
                else if (num == 21 && shoseSumVV >= 3)
                {
                    shoseSumVV -= 3;
                    shoseSumX += 1;
                }
                else if (num == 22 && shoseSumX >= 3)
                {
                    shoseSumX -= 3;
                    shoseSumXX += 1;
                }
                else if (num == 23 && shoseSumXX >= 3)
                {
                    shoseSumXX -= 3;
                    shoseSumY += 1;
                }
                else if (num == 24 && shoseSumY >= 3)
                {
                    shoseSumY -= 3;
                    shoseSumYY += 1;
                }
                else if (num == 25 && shoseSumYY >= 3)
                {
                    shoseSumYY -= 3;
                    shoseSumW += 1;
                }
                else if (num == 26 && shoseSumW >= 3)
                {
                    shoseSumW -= 3;
                    shoseSumWW += 1;
                }
                // Saves the shose counts. It runs even when no branch merged.
                ItemSumSet(currentItemKind);
                break;
        }
        // Redraws, so the counts and the blue or green merge buttons reflect the new totals.
        UpdatePanel();
    }

    // 일괄합성
    public void CombineAllBtn()
    {
        // Merges every grade of the open kind as far as it goes, starting from the lowest grade.
        AudioManager.instance.PlayComSound();
        switch (currentItemKind)
        {
            case 1:
                // (count / 3) >= 1 holds exactly when count is 3 or more. A negative count gives a
                // quotient of 0 or less, so the loop does not start. Each pass takes three E items
                // and adds one D item.
                while ((hairSumE / 3) >= 1)
                {
                    // Each pass reads and writes two PlayerPrefs keys through the properties. A
                    // count of 3000 takes 1000 passes.
                    hairSumE -= 3;
                    hairSumD += 1;
                }
                // Runs after the E loop, so D items just made from E are merged in the same press.
                // Example: 9 E and 0 D end as 0 E, 0 D and 1 C after these two loops.
                while ((hairSumD / 3) >= 1)
                {
                    hairSumD -= 3;
                    hairSumC += 1;
                }
                while ((hairSumC / 3) >= 1)
                {
                    hairSumC -= 3;
                    hairSumB += 1;
                }
                while ((hairSumB / 3) >= 1)
                {
                    hairSumB -= 3;
                    hairSumA += 1;
                }
                while ((hairSumA / 3) >= 1)
                {
                    hairSumA -= 3;
                    hairSumAA += 1;
                }
                while ((hairSumAA / 3) >= 1)
                {
                    hairSumAA -= 3;
                    hairSumS += 1;
                }
                while ((hairSumS / 3) >= 1)
                {
                    hairSumS -= 3;
                    hairSumSS += 1;
                }
                while ((hairSumSS / 3) >= 1)
                {
                    hairSumSS -= 3;
                    hairSumR += 1;
                }
                while ((hairSumR / 3) >= 1)
                {
                    hairSumR -= 3;
                    hairSumRR += 1;
                }
                while ((hairSumRR / 3) >= 1)
                {
                    hairSumRR -= 3;
                    hairSumL += 1;
                }
                while ((hairSumL / 3) >= 1)
                {
                    hairSumL -= 3;
                    hairSumLL += 1;
                }
                while ((hairSumLL / 3) >= 1)
                {
                    hairSumLL -= 3;
                    hairSumM += 1;
                }
                while ((hairSumM / 3) >= 1)
                {
                    hairSumM -= 3;
                    hairSumMM += 1;
                }
                while ((hairSumMM / 3) >= 1)
                {
                    hairSumMM -= 3;
                    hairSumU += 1;
                }
                while ((hairSumU / 3) >= 1)
                {
                    hairSumU -= 3;
                    hairSumUU += 1;
                }
                while ((hairSumUU / 3) >= 1)
                {
                    hairSumUU -= 3;
                    hairSumZ += 1;
                }
                while ((hairSumZ / 3) >= 1)
                {
                    hairSumZ -= 3;
                    hairSumZZ += 1;
                }
                while ((hairSumZZ / 3) >= 1)
                {
                    hairSumZZ -= 3;
                    hairSumO += 1;
                }
                while ((hairSumO / 3) >= 1)
                {
                    hairSumO -= 3;
                    hairSumOO += 1;
                }
                while ((hairSumOO / 3) >= 1)
                {
                    hairSumOO -= 3;
                    hairSumV += 1;
                }
                while ((hairSumV / 3) >= 1)
                {
                    hairSumV -= 3;
                    hairSumVV += 1;
                }
                while ((hairSumVV / 3) >= 1)
                {
                    hairSumVV -= 3;
                    hairSumX += 1;
                }
                while ((hairSumX / 3) >= 1)
                {
                    hairSumX -= 3;
                    hairSumXX += 1;
                }
                while ((hairSumXX / 3) >= 1)
                {
                    hairSumXX -= 3;
                    hairSumY += 1;
                }
                while ((hairSumY / 3) >= 1)
                {
                    hairSumY -= 3;
                    hairSumYY += 1;
                }
                while ((hairSumYY / 3) >= 1)
                {
                    hairSumYY -= 3;
                    hairSumW += 1;
                }
                // The last step. WW has no loop, so WW items are never merged and their count only
                // grows.
                while ((hairSumW / 3) >= 1)
                {
                    hairSumW -= 3;
                    hairSumWW += 1;
                }
                // Saves all 28 hair counts after the cascade.
                ItemSumSet(currentItemKind);
                break;
            case 2:
                // Costume uses the same lowest-first cascade. The loop order is what carries newly
                // made items up to the next grade within the same press.
                while ((costumeSumE / 3) >= 1)
                {
                    costumeSumE -= 3;
                    costumeSumD += 1;
                }
                while ((costumeSumD / 3) >= 1)
                {
                    costumeSumD -= 3;
                    costumeSumC += 1;
                }
                while ((costumeSumC / 3) >= 1)
                {
                    costumeSumC -= 3;
                    costumeSumB += 1;
                }
                while ((costumeSumB / 3) >= 1)
                {
                    costumeSumB -= 3;
                    costumeSumA += 1;
                }
                while ((costumeSumA / 3) >= 1)
                {
                    costumeSumA -= 3;
                    costumeSumAA += 1;
                }
                while ((costumeSumAA / 3) >= 1)
                {
                    costumeSumAA -= 3;
                    costumeSumS += 1;
                }
                while ((costumeSumS / 3) >= 1)
                {
                    costumeSumS -= 3;
                    costumeSumSS += 1;
                }
                while ((costumeSumSS / 3) >= 1)
                {
                    costumeSumSS -= 3;
                    costumeSumR += 1;
                }
                while ((costumeSumR / 3) >= 1)
                {
                    costumeSumR -= 3;
                    costumeSumRR += 1;
                }
                while ((costumeSumRR / 3) >= 1)
                {
                    costumeSumRR -= 3;
                    costumeSumL += 1;
                }
                while ((costumeSumL / 3) >= 1)
                {
                    costumeSumL -= 3;
                    costumeSumLL += 1;
                }
                while ((costumeSumLL / 3) >= 1)
                {
                    costumeSumLL -= 3;
                    costumeSumM += 1;
                }
                while ((costumeSumM / 3) >= 1)
                {
                    costumeSumM -= 3;
                    costumeSumMM += 1;
                }
                while ((costumeSumMM / 3) >= 1)
                {
                    costumeSumMM -= 3;
                    costumeSumU += 1;
                }
                while ((costumeSumU / 3) >= 1)
                {
                    costumeSumU -= 3;
                    costumeSumUU += 1;
                }
                while ((costumeSumUU / 3) >= 1)
                {
                    costumeSumUU -= 3;
                    costumeSumZ += 1;
                }
                while ((costumeSumZ / 3) >= 1)
                {
                    costumeSumZ -= 3;
                    costumeSumZZ += 1;
                }
                while ((costumeSumZZ / 3) >= 1)
                {
                    costumeSumZZ -= 3;
                    costumeSumO += 1;
                }
                while ((costumeSumO / 3) >= 1)
                {
                    costumeSumO -= 3;
                    costumeSumOO += 1;
                }
                while ((costumeSumOO / 3) >= 1)
                {
                    costumeSumOO -= 3;
                    costumeSumV += 1;
                }
                while ((costumeSumV / 3) >= 1)
                {
                    costumeSumV -= 3;
                    costumeSumVV += 1;
                }
                while ((costumeSumVV / 3) >= 1)
                {
                    costumeSumVV -= 3;
                    costumeSumX += 1;
                }
                while ((costumeSumX / 3) >= 1)
                {
                    costumeSumX -= 3;
                    costumeSumXX += 1;
                }
                while ((costumeSumXX / 3) >= 1)
                {
                    costumeSumXX -= 3;
                    costumeSumY += 1;
                }
                while ((costumeSumY / 3) >= 1)
                {
                    costumeSumY -= 3;
                    costumeSumYY += 1;
                }
                while ((costumeSumYY / 3) >= 1)
                {
                    costumeSumYY -= 3;
                    costumeSumW += 1;
                }
                while ((costumeSumW / 3) >= 1)
                {
                    costumeSumW -= 3;
                    costumeSumWW += 1;
                }
                // Saves all 28 costume counts after the cascade.
                ItemSumSet(currentItemKind);
                break;
            case 3:
                // Shose cascade, in the same lowest-first order.
                while ((shoseSumE / 3) >= 1)
                {
                    shoseSumE -= 3;
                    shoseSumD += 1;
                }
                while ((shoseSumD / 3) >= 1)
                {
                    shoseSumD -= 3;
                    shoseSumC += 1;
                }
                while ((shoseSumC / 3) >= 1)
                {
                    shoseSumC -= 3;
                    shoseSumB += 1;
                }
                while ((shoseSumB / 3) >= 1)
                {
                    shoseSumB -= 3;
                    shoseSumA += 1;
                }
                while ((shoseSumA / 3) >= 1)
                {
                    shoseSumA -= 3;
                    shoseSumAA += 1;
                }
                while ((shoseSumAA / 3) >= 1)
                {
                    shoseSumAA -= 3;
                    shoseSumS += 1;
                }
                while ((shoseSumS / 3) >= 1)
                {
                    shoseSumS -= 3;
                    shoseSumSS += 1;
                }
                while ((shoseSumSS / 3) >= 1)
                {
                    shoseSumSS -= 3;
                    shoseSumR += 1;
                }
                while ((shoseSumR / 3) >= 1)
                {
                    shoseSumR -= 3;
                    shoseSumRR += 1;
                }
                while ((shoseSumRR / 3) >= 1)
                {
                    shoseSumRR -= 3;
                    shoseSumL += 1;
                }
                while ((shoseSumL / 3) >= 1)
                {
                    shoseSumL -= 3;
                    shoseSumLL += 1;
                }
                while ((shoseSumLL / 3) >= 1)
                {
                    shoseSumLL -= 3;
                    shoseSumM += 1;
                }
                while ((shoseSumM / 3) >= 1)
                {
                    shoseSumM -= 3;
                    shoseSumMM += 1;
                }
                while ((shoseSumMM / 3) >= 1)
                {
                    shoseSumMM -= 3;
                    shoseSumU += 1;
                }
                while ((shoseSumU / 3) >= 1)
                {
                    shoseSumU -= 3;
                    shoseSumUU += 1;
                }
                while ((shoseSumUU / 3) >= 1)
                {
                    shoseSumUU -= 3;
                    shoseSumZ += 1;
                }
                while ((shoseSumZ / 3) >= 1)
                {
                    shoseSumZ -= 3;
                    shoseSumZZ += 1;
                }
                while ((shoseSumZZ / 3) >= 1)
                {
                    shoseSumZZ -= 3;
                    shoseSumO += 1;
                }
                while ((shoseSumO / 3) >= 1)
                {
                    shoseSumO -= 3;
                    shoseSumOO += 1;
                }
                while ((shoseSumOO / 3) >= 1)
                {
                    shoseSumOO -= 3;
                    shoseSumV += 1;
                }
                while ((shoseSumV / 3) >= 1)
                {
                    shoseSumV -= 3;
                    shoseSumVV += 1;
                }
                while ((shoseSumVV / 3) >= 1)
                {
                    shoseSumVV -= 3;
                    shoseSumX += 1;
                }
                while ((shoseSumX / 3) >= 1)
                {
                    shoseSumX -= 3;
                    shoseSumXX += 1;
                }
                while ((shoseSumXX / 3) >= 1)
                {
                    shoseSumXX -= 3;
                    shoseSumY += 1;
                }
                while ((shoseSumY / 3) >= 1)
                {
                    shoseSumY -= 3;
                    shoseSumYY += 1;
                }
                while ((shoseSumYY / 3) >= 1)
                {
                    shoseSumYY -= 3;
                    shoseSumW += 1;
                }
                while ((shoseSumW / 3) >= 1)
                {
                    shoseSumW -= 3;
                    shoseSumWW += 1;
                }
                // Saves all 28 shose counts after the cascade.
                ItemSumSet(currentItemKind);
                break;
        }
        // Redraws, so the counts, merge button colors and total percent match the merged counts.
        UpdatePanel();
    }

    /// <summary>
    /// Clears the equip latches of slots 0 to 8, so a later repeat tick may equip again. It starts
    /// no invoke and redraws nothing.
    /// </summary>
    public void AllBoolFalse()
    {
        for (int i = 0; i < 9; i++)
        {
            isBtnDown[i] = false;
        }
    }

    /// <summary>
    /// Sets the three preview sprites from the saved slots: a stored -1 shows entry 0, and any
    /// other value is used as the index. Start and TabChange call it; UpdatePanel and Update repeat
    /// the same steps.
    /// </summary>
    void UpdateContinue()
    {
        // Each property read here is a PlayerPrefs lookup, and the else branch reads it again. A
        // saved slot past the end of the sprite array throws IndexOutOfRangeException.
        if (currentHair == -1)
        {
            ItemImage[0].sprite = HairSprite[0];
        }
        else
        {
            ItemImage[0].sprite = HairSprite[currentHair];
        }
        if (currentCostume == -1)
        {
            ItemImage[1].sprite = CostumeSprite[0];
        }
        else
        {
            ItemImage[1].sprite = CostumeSprite[currentCostume];
        }
        if (currentShose == -1)
        {
            ItemImage[2].sprite = ShoseSprite[0];
        }
        else
        {
            ItemImage[2].sprite = ShoseSprite[currentShose];
        }
    }
    #region 아이템 누르는 버튼
    /// <summary>
    /// Starts a press-and-hold on equip slot num (0 to 9), or with -1 only clears the latches.
    /// Every other case first clears latches 0 to 8, stores num in itemNum, and starts
    /// IsBtnDownTrue repeating every 0.01 s with no initial delay. IsBtnUp stops the repeat.
    /// </summary>
    public void IsBtnDownBtn(int num)
    {
        switch (num)
        {
            // -1 starts no repeat, so nothing is equipped.
            case -1:
                for (int i = 0; i < 9; i++)
                {
                    isBtnDown[i] = false;
                }
                break;
            case 0:
                for (int i = 0; i < 9; i++)
                {
                    isBtnDown[i] = false;
                }
                ItemManager.instance.itemNum = 0;
                // InvokeRepeating finds the method by its name string, so renaming IsBtnDownTrue
                // without changing these strings would stop the hold from equipping anything.
                InvokeRepeating("IsBtnDownTrue", 0, 0.01f);
                break;
            case 1:
                for (int i = 0; i < 9; i++)
                {
                    isBtnDown[i] = false;
                }
                ItemManager.instance.itemNum = 1;
                InvokeRepeating("IsBtnDownTrue", 0, 0.01f);
                break;
            case 2:
                for (int i = 0; i < 9; i++)
                {
                    isBtnDown[i] = false;
                }
                ItemManager.instance.itemNum = 2;
                InvokeRepeating("IsBtnDownTrue", 0, 0.01f);
                break;
            // Example: pressing slot 3 sets itemNum to 3. The first tick equips slot 3 and sets
            // its latch, and later ticks find the latch set and do nothing until release.
            case 3:
                for (int i = 0; i < 9; i++)
                {
                    isBtnDown[i] = false;
                }
                ItemManager.instance.itemNum = 3;
                InvokeRepeating("IsBtnDownTrue", 0, 0.01f);
                break;
            case 4:
                for (int i = 0; i < 9; i++)
                {
                    isBtnDown[i] = false;
                }
                ItemManager.instance.itemNum = 4;
                InvokeRepeating("IsBtnDownTrue", 0, 0.01f);
                break;
            case 5:
                for (int i = 0; i < 9; i++)
                {
                    isBtnDown[i] = false;
                }
                ItemManager.instance.itemNum = 5;
                InvokeRepeating("IsBtnDownTrue", 0, 0.01f);
                break;
            case 6:
                for (int i = 0; i < 9; i++)
                {
                    isBtnDown[i] = false;
                }
                ItemManager.instance.itemNum = 6;
                InvokeRepeating("IsBtnDownTrue", 0, 0.01f);
                break;
            case 7:
                for (int i = 0; i < 9; i++)
                {
                    isBtnDown[i] = false;
                }
                ItemManager.instance.itemNum = 7;
                InvokeRepeating("IsBtnDownTrue", 0, 0.01f);
                break;
            case 8:
                for (int i = 0; i < 9; i++)
                {
                    isBtnDown[i] = false;
                }
                ItemManager.instance.itemNum = 8;
                InvokeRepeating("IsBtnDownTrue", 0, 0.01f);
                break;
            case 9:
                for (int i = 0; i < 9; i++)
                {
                    isBtnDown[i] = false;
                }
                ItemManager.instance.itemNum = 9;
                InvokeRepeating("IsBtnDownTrue", 0, 0.01f);
                break;
        }
    }
    /// <summary>
    /// The repeat tick of a hold. It equips the slot in itemNum at most once per hold by setting
    /// that slot's latch in isBtnDown before calling EquipItem. itemNum values outside 0 to 9 do
    /// nothing.
    /// </summary>
    void IsBtnDownTrue()
    {
        // Reads itemNum through the instance, so the tick acts on whichever object holds
        // ItemManager.instance.
        switch (ItemManager.instance.itemNum)
        {
            case 0:
                // The latch is set before the equip, so every later tick of this hold skips slot
                // 0.
                if (isBtnDown[0] == false)
                {
                    isBtnDown[0] = true;
                    // EquipItem plays the button sound, saves the slot for the open kind and
                    // redraws. During a hold this happens only on the first tick.
                    EquipItem(0);
                }
                break;
            case 1:
                if (isBtnDown[1] == false)
                {
                    isBtnDown[1] = true;
                    EquipItem(1);
                }
                break;
            case 2:
                if (isBtnDown[2] == false)
                {
                    isBtnDown[2] = true;
                    EquipItem(2);
                }
                break;
            case 3:
                if (isBtnDown[3] == false)
                {
                    isBtnDown[3] = true;
                    EquipItem(3);
                }
                break;
            case 4:
                if (isBtnDown[4] == false)
                {
                    isBtnDown[4] = true;
                    EquipItem(4);
                }
                break;
            case 5:
                if (isBtnDown[5] == false)
                {
                    isBtnDown[5] = true;
                    EquipItem(5);
                }
                break;
            case 6:
                if (isBtnDown[6] == false)
                {
                    isBtnDown[6] = true;
                    EquipItem(6);
                }
                break;
            case 7:
                if (isBtnDown[7] == false)
                {
                    isBtnDown[7] = true;
                    EquipItem(7);
                }
                break;
            case 8:
                if (isBtnDown[8] == false)
                {
                    isBtnDown[8] = true;
                    EquipItem(8);
                }
                break;
            case 9:
                if (isBtnDown[0] == false)
                {
                    isBtnDown[0] = true;
                    EquipItem(9);
                }
                break;
        }
    }
    /// <summary>
    /// Ends a hold: clears latches, stops the repeat and redraws the panel.
    /// </summary>
    public void IsBtnUp()
    {
        // Clears latches 0 to 7. IsBtnDownBtn also clears latches 0 to 8 when the next hold
        // starts.
        for (int i = 0; i < 8; i++)
        {
            isBtnDown[i] = false;
        }
        // CancelInvoke with no arguments cancels every Invoke and InvokeRepeating on this
        // component, not only IsBtnDownTrue.
        CancelInvoke();
        // Redraws after the hold, so the equip highlight matches the last slot equipped.
        UpdatePanel();
    }

    //버튼 누를 시 작동
    public void RefineRelicBtn(int num)
    {
        // num 0 to 4 picks a relic. The cost is the base price (500, 1500, 3000, 4500 or 6000)
        // times 1.5 raised to the current level, cut to an int. Gold is a float kept under the
        // "Gold" key. The button sound plays before the gold check.
        AudioManager.instance.PlayBtnSound();
        // Values outside 0 to 4 match no case, but the two redraws at the end still run.
        switch (num)
        {
            case 0:
                // Example: relic 0 at level 3 costs (int)(500 × 3.375) = 1687, with the .5
                // dropped. From level 38 the product passes the int range, and C# leaves the
                // result of that unchecked float-to-int cast unspecified.
                if (PlayerPrefs.GetFloat("Gold") >= (int)(500 * (Mathf.Pow(1.5f, relicLv01))))
                {
                    // Reads Gold again and subtracts the same cost, recomputed from the still
                    // unchanged level, so the check and the charge use the same amount.
                    PlayerPrefs.SetFloat("Gold", PlayerPrefs.GetFloat("Gold") - (int)(500 * (Mathf.Pow(1.5f, relicLv01))));
                    // The property increment reads and writes the "relicLv00" key.
                    relicLv01++;
                    // Also stores the new level under "relicLv0", a key separate from the
                    // "relicLv00" key the property uses, so the level is kept under both keys.
                    PlayerPrefs.SetInt("relicLv0", relicLv01);
                    // Recomputes relicBuffPow and relicBuffForInfo from the new level.
                    UpdateRelicBuff();
                }
                else
                {
                    // Not enough gold: the level and the gold stay unchanged, and PlayerNetwork's
                    // SpawnText is called.
                    PlayerNetwork.instance.SpawnText();
                }
                break;
            case 1:
                // Relic 1 costs 1500 × 1.5 raised to its level: 1500 at level 0, 3375 at level 2.
                if (PlayerPrefs.GetFloat("Gold") >= (int)(1500 * (Mathf.Pow(1.5f, relicLv02))))
                {
                    PlayerPrefs.SetFloat("Gold", PlayerPrefs.GetFloat("Gold") - (int)(1500 * (Mathf.Pow(1.5f, relicLv02))));
                    relicLv02++;
                    // Saved under "relicLv1" in addition to the property's own "relicLv01" key.
                    PlayerPrefs.SetInt("relicLv1", relicLv02);
                    // This relic calls PlayerNetwork's PlayerMaxHpSum instead of UpdateRelicBuff.
                    // UpdateRelicPanel at the end recomputes the relic buff in every case.
                    PlayerNetwork.instance.PlayerMaxHpSum();
                }
                else
                {
                    PlayerNetwork.instance.SpawnText();
                }
                break;
            case 2:
                // Relic 2 has base 3000. Example: level 1 costs (int)(3000 × 1.5) = 4500.
                if (PlayerPrefs.GetFloat("Gold") >= (int)(3000 * (Mathf.Pow(1.5f, relicLv03))))
                {
                    PlayerPrefs.SetFloat("Gold", PlayerPrefs.GetFloat("Gold") - (int)(3000 * (Mathf.Pow(1.5f, relicLv03))));
                    relicLv03++;
                    // This branch makes no extra call after saving; UpdateRelicPanel below
                    // refreshes the buff values.
                    PlayerPrefs.SetInt("relicLv2", relicLv03);
                }
                else
                {
                    PlayerNetwork.instance.SpawnText();
                }
                break;
            case 3:
                // Relic 3 has base 4500. Example: level 2 costs (int)(4500 × 2.25) = 10125.
                if (PlayerPrefs.GetFloat("Gold") >= (int)(4500 * (Mathf.Pow(1.5f, relicLv04))))
                {
                    PlayerPrefs.SetFloat("Gold", PlayerPrefs.GetFloat("Gold") - (int)(4500 * (Mathf.Pow(1.5f, relicLv04))));
                    relicLv04++;
                    PlayerPrefs.SetInt("relicLv3", relicLv04);
                    UpdateRelicBuff();
                }
                else
                {
                    PlayerNetwork.instance.SpawnText();
                }
                break;
            case 4:
                // Relic 4 has base 6000, the highest. From level 32 the product passes the int
                // range.
                if (PlayerPrefs.GetFloat("Gold") >= (int)(6000 * (Mathf.Pow(1.5f, relicLv05))))
                {
                    PlayerPrefs.SetFloat("Gold", PlayerPrefs.GetFloat("Gold") - (int)(6000 * (Mathf.Pow(1.5f, relicLv05))));
                    relicLv05++;
                    PlayerPrefs.SetInt("relicLv4", relicLv05);
                    UpdateRelicBuff();
                }
                else
                {
                    PlayerNetwork.instance.SpawnText();
                }
                break;
        }
        // Runs for every num and every outcome, and calls UpdateRelicBuff itself before redrawing
        // the relic texts.
        UpdateRelicPanel();
        // UpdatePanel ends with another UpdateRelicPanel call, so the relic texts are redrawn
        // twice per press.
        UpdatePanel();
    }

    /// <summary>
    /// Redraws all five relic rows: level, per-level text, bonus text, next-level button label and
    /// level color. RefineRelicBtn and the end of UpdatePanel call it.
    /// </summary>
    public void UpdateRelicPanel()
    {
        // Refreshes relicBuffForInfo first, because RelicInfoText[0] below reads it.
        UpdateRelicBuff();
        // Mathf.Pow(x, 1) returns x, so this shows the level as a whole number. A missing save
        // shows 0.
        RelicLvText[0].text = "" + (Mathf.Pow(relicLv01, 1)).ToString("f0") + "";
        RelicLvText[1].text = "" + (Mathf.Pow(relicLv02, 1)).ToString("f0") + "";
        RelicLvText[2].text = "" + (Mathf.Pow(relicLv03, 1)).ToString("f0") + "";
        RelicLvText[3].text = "" + (Mathf.Pow(relicLv04, 1)).ToString("f0") + "";
        RelicLvText[4].text = "" + (Mathf.Pow(relicLv05, 1)).ToString("f0") + "";

        // Example: with all five levels at 1, relicBuffForInfo is 20, so the first figure reads
        // 20.0% and the second, half of it, 10.0%. The text depends on every relic's level, not
        // only relic 0's.
        RelicInfoText[0].text = "레벨당 상승량" + "\n" + "<color=yellow>" + "골드 상승량 + " + relicBuffForInfo.ToString("f1") + "%" + "</color>" +
            "/<color=yellow>체력 회복력 + " + (relicBuffForInfo / 2).ToString("f1") + "%</color>";
        // Shows the max HP factor (level - 1) x 0.004 as a percent. Example: level 11 gives 4.0%.
        RelicInfoText[1].text = "레벨당 상승량" + "\n" + "<color=yellow>" + "최대 체력 + " + ((relicLv02 - 1) * 0.4).ToString("f1") + "%" + "</color>";
        // Shows 0.04 raised to relic 2's level, with five decimals: level 1 gives 0.04000 and
        // level 2 gives 0.00160.
        RelicInfoText[2].text = "레벨당 상승량" + "\n" + "<color=yellow>" + "최대 체력 + " + (Mathf.Pow(0.04f, relicLv03).ToString("f5")) + "%" + "</color>";
        // Shows 0.05 raised to relic 3's level, with five decimals: level 2 gives 0.00250.
        RelicInfoText[3].text = "레벨당 상승량" + "\n" + "<color=yellow>" + "최대 체력 + " + (Mathf.Pow(0.05f, relicLv04).ToString("f5")) + "%" + "</color>";
        // Shows 0.06 raised to relic 4's level, with four decimals: level 2 gives 0.0036.
        RelicInfoText[4].text = "레벨당 상승량" + "\n" + "<color=yellow>" + "최대 체력 + " + (Mathf.Pow(0.06f, relicLv05).ToString("f4")) + "%" + "</color>";

        // Compounded bonus: relicBuff[0] raised to the level, minus 1, times 100. With a base of
        // 1.1 at level 2 it would read 21.0%; at level 0 it reads 0.0% whatever the base.
        RelicNumText[0].text = "상승 보너스" + "\n" + "<color=yellow>" + "골드 상승량 + " + ((Mathf.Pow(relicBuff[0], relicLv01) - 1) * 100).ToString("f1") + "%" + "</color>";
        // Shows 1.2 raised to relic 1's level, with no minus 1 and no times 100: level 2 shows
        // 1.4% and level 0 shows 1.0%.
        RelicNumText[1].text = "상승 보너스" + "\n" + "<color=yellow>" + "최대 체력 + " + (Mathf.Pow(1.2f, relicLv02)).ToString("f1") + "%" + "</color>";
        // Same compounded form for relic 2 with relicBuff[2]. Relics 3 and 4 use the same form
        // with more decimals (f2 and f3).
        RelicNumText[2].text = "상승 보너스" + "\n" + "<color=yellow>" + "최대 체력 + " + ((Mathf.Pow(relicBuff[2], relicLv03) - 1) * 100).ToString("f1") + "%" + "</color>";
        RelicNumText[3].text = "상승 보너스" + "\n" + "<color=yellow>" + "최대 체력 + " + ((Mathf.Pow(relicBuff[3], relicLv04) - 1) * 100).ToString("f2") + "%" + "</color>";
        RelicNumText[4].text = "상승 보너스" + "\n" + "<color=yellow>" + "최대 체력 + " + ((Mathf.Pow(relicBuff[4], relicLv05) - 1) * 100).ToString("f3") + "%" + "</color>";

        // Shows the level the next refine reaches: at level 4 the label reads "Lv. 5".
        RelicRefineBtnText[0].text = "" + "Lv. " + ((relicLv01 + 1)).ToString("f0") + "";
        RelicRefineBtnText[1].text = "" + "Lv. " + ((relicLv02 + 1)).ToString("f0") + "";
        RelicRefineBtnText[2].text = "" + "Lv. " + ((relicLv03 + 1)).ToString("f0") + "";
        RelicRefineBtnText[3].text = "" + "Lv. " + ((relicLv04 + 1)).ToString("f0") + "";
        RelicRefineBtnText[4].text = "" + "Lv. " + ((relicLv05 + 1)).ToString("f0") + "";

        // Level 10 is the threshold for lvColor[1], the same threshold Update uses for the
        // CriticalRelic markers.
        if (ItemManager.instance.relicLv01 < 10)
        {
            RelicLvText[0].color = lvColor[0];
        }
        else if (ItemManager.instance.relicLv01 >= 10)
        {
            RelicLvText[0].color = lvColor[1];
        }

        if (ItemManager.instance.relicLv02 < 10)
        {
            RelicLvText[1].color = lvColor[0];
        }
        else if (ItemManager.instance.relicLv02 >= 10)
        {
            RelicLvText[1].color = lvColor[1];
        }

        if (ItemManager.instance.relicLv03 < 10)
        {
            RelicLvText[2].color = lvColor[0];
        }
        else if (ItemManager.instance.relicLv03 >= 10)
        {
            RelicLvText[2].color = lvColor[1];
        }

        if (ItemManager.instance.relicLv04 < 10)
        {
            RelicLvText[3].color = lvColor[0];
        }
        else if (ItemManager.instance.relicLv04 >= 10)
        {
            RelicLvText[3].color = lvColor[1];
        }

        if (ItemManager.instance.relicLv05 < 10)
        {
            RelicLvText[4].color = lvColor[0];
        }
        else if (ItemManager.instance.relicLv05 >= 10)
        {
            RelicLvText[4].color = lvColor[1];
        }
    }
    #endregion
    /*패널 누르면 실행.*/
    void TapBtnUpdate()
    {
        // Highlights the tab matching currentItemKind. A kind outside 1 to 3 leaves the tabs
        // looking as they were.
        switch (currentItemKind)
        {
            // Hair selected: tab 0 gets the yellow sprite and the other two white, and the text
            // colors follow the sprites.
            case 1:
                // The Btn sprites are copied from UIManager in Awake.
                TabBtnImage[0].sprite = BtnYellow;
                TabBtnImage[1].sprite = BtnWhite;
                TabBtnImage[2].sprite = BtnWhite;

                TabBtnText[0].color = gradeColor[1]; // yellow
                TabBtnText[1].color = gradeColor[0];
                TabBtnText[2].color = gradeColor[0];
                break;
            // Costume selected: tab 1 yellow, tabs 0 and 2 white.
            case 2:
                TabBtnImage[0].sprite = BtnWhite;
                TabBtnImage[1].sprite = BtnYellow;
                TabBtnImage[2].sprite = BtnWhite;

                TabBtnText[0].color = gradeColor[0];
                TabBtnText[1].color = gradeColor[1];
                TabBtnText[2].color = gradeColor[0];
                break;
            // Shose selected: tab 2 yellow, tabs 0 and 1 white.
            case 3:
                TabBtnImage[0].sprite = BtnWhite;
                TabBtnImage[1].sprite = BtnWhite;
                TabBtnImage[2].sprite = BtnYellow;

                TabBtnText[0].color = gradeColor[0];
                TabBtnText[1].color = gradeColor[0];
                TabBtnText[2].color = gradeColor[1];
                break;
        }
        // 장착 확인 버튼
        switch (currentEquipItem)
        {
            // Exactly one of the ten equip buttons gets BtnRed. Every case writes all ten sprites
            // and all ten text colors, so no earlier highlight survives. A currentEquipItem
            // outside 0 to 9, such as a stored -1 copied in by TabChange, matches no case and
            // leaves the previous look.
            case 0:
                EquipBtnImage[0].sprite = BtnRed;
                EquipBtnImage[1].sprite = BtnWhite;
                EquipBtnImage[2].sprite = BtnWhite;
                EquipBtnImage[3].sprite = BtnWhite;
                EquipBtnImage[4].sprite = BtnWhite;
                EquipBtnImage[5].sprite = BtnWhite;
                EquipBtnImage[6].sprite = BtnWhite;
                EquipBtnImage[7].sprite = BtnWhite;
                EquipBtnImage[8].sprite = BtnWhite;
                EquipBtnImage[9].sprite = BtnWhite;

                EquipBtnText[0].color = gradeColor[0];
                EquipBtnText[1].color = gradeColor[0];
                EquipBtnText[2].color = gradeColor[0];
                EquipBtnText[3].color = gradeColor[0];
                EquipBtnText[4].color = gradeColor[0];
                EquipBtnText[5].color = gradeColor[0];
                EquipBtnText[6].color = gradeColor[0];
                EquipBtnText[7].color = gradeColor[0];
                EquipBtnText[8].color = gradeColor[0];
                EquipBtnText[9].color = gradeColor[0];
                break;
            // Slot 1 equipped: only EquipBtnImage[1] is red. The text colors are the same in every
            // case.
            case 1:
                EquipBtnImage[0].sprite = BtnWhite;
                EquipBtnImage[1].sprite = BtnRed;
                EquipBtnImage[2].sprite = BtnWhite;
                EquipBtnImage[3].sprite = BtnWhite;
                EquipBtnImage[4].sprite = BtnWhite;
                EquipBtnImage[5].sprite = BtnWhite;
                EquipBtnImage[6].sprite = BtnWhite;
                EquipBtnImage[7].sprite = BtnWhite;
                EquipBtnImage[8].sprite = BtnWhite;
                EquipBtnImage[9].sprite = BtnWhite;

                EquipBtnText[0].color = gradeColor[0];
                EquipBtnText[1].color = gradeColor[0];
                EquipBtnText[2].color = gradeColor[0];
                EquipBtnText[3].color = gradeColor[0];
                EquipBtnText[4].color = gradeColor[0];
                EquipBtnText[5].color = gradeColor[0];
                EquipBtnText[6].color = gradeColor[0];
                EquipBtnText[7].color = gradeColor[0];
                EquipBtnText[8].color = gradeColor[0];
                EquipBtnText[9].color = gradeColor[0];
                break;
            case 2:
                EquipBtnImage[0].sprite = BtnWhite;
                EquipBtnImage[1].sprite = BtnWhite;
                EquipBtnImage[2].sprite = BtnRed;
                EquipBtnImage[3].sprite = BtnWhite;
                EquipBtnImage[4].sprite = BtnWhite;
                EquipBtnImage[5].sprite = BtnWhite;
                EquipBtnImage[6].sprite = BtnWhite;
                EquipBtnImage[7].sprite = BtnWhite;
                EquipBtnImage[8].sprite = BtnWhite;
                EquipBtnImage[9].sprite = BtnWhite;

                EquipBtnText[0].color = gradeColor[0];
                EquipBtnText[1].color = gradeColor[0];
                EquipBtnText[2].color = gradeColor[0];
                EquipBtnText[3].color = gradeColor[0];
                EquipBtnText[4].color = gradeColor[0];
                EquipBtnText[5].color = gradeColor[0];
                EquipBtnText[6].color = gradeColor[0];
                EquipBtnText[7].color = gradeColor[0];
                EquipBtnText[8].color = gradeColor[0];
                EquipBtnText[9].color = gradeColor[0];
                break;
            case 3:
                EquipBtnImage[0].sprite = BtnWhite;
                EquipBtnImage[1].sprite = BtnWhite;
                EquipBtnImage[2].sprite = BtnWhite;
                EquipBtnImage[3].sprite = BtnRed;
                EquipBtnImage[4].sprite = BtnWhite;
                EquipBtnImage[5].sprite = BtnWhite;
                EquipBtnImage[6].sprite = BtnWhite;
                EquipBtnImage[7].sprite = BtnWhite;
                EquipBtnImage[8].sprite = BtnWhite;
                EquipBtnImage[9].sprite = BtnWhite;

                EquipBtnText[0].color = gradeColor[0];
                EquipBtnText[1].color = gradeColor[0];
                EquipBtnText[2].color = gradeColor[0];
                EquipBtnText[3].color = gradeColor[0];
                EquipBtnText[4].color = gradeColor[0];
                EquipBtnText[5].color = gradeColor[0];
                EquipBtnText[6].color = gradeColor[0];
                EquipBtnText[7].color = gradeColor[0];
                EquipBtnText[8].color = gradeColor[0];
                EquipBtnText[9].color = gradeColor[0];
                break;
            case 4:
                EquipBtnImage[0].sprite = BtnWhite;
                EquipBtnImage[1].sprite = BtnWhite;
                EquipBtnImage[2].sprite = BtnWhite;
                EquipBtnImage[3].sprite = BtnWhite;
                EquipBtnImage[4].sprite = BtnRed;
                EquipBtnImage[5].sprite = BtnWhite;
                EquipBtnImage[6].sprite = BtnWhite;
                EquipBtnImage[7].sprite = BtnWhite;
                EquipBtnImage[8].sprite = BtnWhite;
                EquipBtnImage[9].sprite = BtnWhite;

                EquipBtnText[0].color = gradeColor[0];
                EquipBtnText[1].color = gradeColor[0];
                EquipBtnText[2].color = gradeColor[0];
                EquipBtnText[3].color = gradeColor[0];
                EquipBtnText[4].color = gradeColor[0];
                EquipBtnText[5].color = gradeColor[0];
                EquipBtnText[6].color = gradeColor[0];
                EquipBtnText[7].color = gradeColor[0];
                EquipBtnText[8].color = gradeColor[0];
                EquipBtnText[9].color = gradeColor[0];
                break;
            case 5:
                EquipBtnImage[0].sprite = BtnWhite;
                EquipBtnImage[1].sprite = BtnWhite;
                EquipBtnImage[2].sprite = BtnWhite;
                EquipBtnImage[3].sprite = BtnWhite;
                EquipBtnImage[4].sprite = BtnWhite;
                EquipBtnImage[5].sprite = BtnRed;
                EquipBtnImage[6].sprite = BtnWhite;
                EquipBtnImage[7].sprite = BtnWhite;
                EquipBtnImage[8].sprite = BtnWhite;
                EquipBtnImage[9].sprite = BtnWhite;

                EquipBtnText[0].color = gradeColor[0];
                EquipBtnText[1].color = gradeColor[0];
                EquipBtnText[2].color = gradeColor[0];
                EquipBtnText[3].color = gradeColor[0];
                EquipBtnText[4].color = gradeColor[0];
                EquipBtnText[5].color = gradeColor[0];
                EquipBtnText[6].color = gradeColor[0];
                EquipBtnText[7].color = gradeColor[0];
                EquipBtnText[8].color = gradeColor[0];
                EquipBtnText[9].color = gradeColor[0];
                break;
            case 6:
                EquipBtnImage[0].sprite = BtnWhite;
                EquipBtnImage[1].sprite = BtnWhite;
                EquipBtnImage[2].sprite = BtnWhite;
                EquipBtnImage[3].sprite = BtnWhite;
                EquipBtnImage[4].sprite = BtnWhite;
                EquipBtnImage[5].sprite = BtnWhite;
                EquipBtnImage[6].sprite = BtnRed;
                EquipBtnImage[7].sprite = BtnWhite;
                EquipBtnImage[8].sprite = BtnWhite;
                EquipBtnImage[9].sprite = BtnWhite;

                EquipBtnText[0].color = gradeColor[0];
                EquipBtnText[1].color = gradeColor[0];
                EquipBtnText[2].color = gradeColor[0];
                EquipBtnText[3].color = gradeColor[0];
                EquipBtnText[4].color = gradeColor[0];
                EquipBtnText[5].color = gradeColor[0];
                EquipBtnText[6].color = gradeColor[0];
                EquipBtnText[7].color = gradeColor[0];
                EquipBtnText[8].color = gradeColor[0];
                EquipBtnText[9].color = gradeColor[0];
                break;
            case 7:
                EquipBtnImage[0].sprite = BtnWhite;
                EquipBtnImage[1].sprite = BtnWhite;
                EquipBtnImage[2].sprite = BtnWhite;
                EquipBtnImage[3].sprite = BtnWhite;
                EquipBtnImage[4].sprite = BtnWhite;
                EquipBtnImage[5].sprite = BtnWhite;
                EquipBtnImage[6].sprite = BtnWhite;
                EquipBtnImage[7].sprite = BtnRed;
                EquipBtnImage[8].sprite = BtnWhite;
                EquipBtnImage[9].sprite = BtnWhite;

                EquipBtnText[0].color = gradeColor[0];
                EquipBtnText[1].color = gradeColor[0];
                EquipBtnText[2].color = gradeColor[0];
                EquipBtnText[3].color = gradeColor[0];
                EquipBtnText[4].color = gradeColor[0];
                EquipBtnText[5].color = gradeColor[0];
                EquipBtnText[6].color = gradeColor[0];
                EquipBtnText[7].color = gradeColor[0];
                EquipBtnText[8].color = gradeColor[0];
                EquipBtnText[9].color = gradeColor[0];
                break;
            case 8:
                EquipBtnImage[0].sprite = BtnWhite;
                EquipBtnImage[1].sprite = BtnWhite;
                EquipBtnImage[2].sprite = BtnWhite;
                EquipBtnImage[3].sprite = BtnWhite;
                EquipBtnImage[4].sprite = BtnWhite;
                EquipBtnImage[5].sprite = BtnWhite;
                EquipBtnImage[6].sprite = BtnWhite;
                EquipBtnImage[7].sprite = BtnWhite;
                EquipBtnImage[8].sprite = BtnRed;
                EquipBtnImage[9].sprite = BtnWhite;

                EquipBtnText[0].color = gradeColor[0];
                EquipBtnText[1].color = gradeColor[0];
                EquipBtnText[2].color = gradeColor[0];
                EquipBtnText[3].color = gradeColor[0];
                EquipBtnText[4].color = gradeColor[0];
                EquipBtnText[5].color = gradeColor[0];
                EquipBtnText[6].color = gradeColor[0];
                EquipBtnText[7].color = gradeColor[0];
                EquipBtnText[8].color = gradeColor[0];
                EquipBtnText[9].color = gradeColor[0];
                break;
            // Slot 9, the last one. EquipBtnImage and EquipBtnText need ten entries each.
            case 9:
                EquipBtnImage[0].sprite = BtnWhite;
                EquipBtnImage[1].sprite = BtnWhite;
                EquipBtnImage[2].sprite = BtnWhite;
                EquipBtnImage[3].sprite = BtnWhite;
                EquipBtnImage[4].sprite = BtnWhite;
                EquipBtnImage[5].sprite = BtnWhite;
                EquipBtnImage[6].sprite = BtnWhite;
                EquipBtnImage[7].sprite = BtnWhite;
                EquipBtnImage[8].sprite = BtnWhite;
                EquipBtnImage[9].sprite = BtnRed;

                EquipBtnText[0].color = gradeColor[0];
                EquipBtnText[1].color = gradeColor[0];
                EquipBtnText[2].color = gradeColor[0];
                EquipBtnText[3].color = gradeColor[0];
                EquipBtnText[4].color = gradeColor[0];
                EquipBtnText[5].color = gradeColor[0];
                EquipBtnText[6].color = gradeColor[0];
                EquipBtnText[7].color = gradeColor[0];
                EquipBtnText[8].color = gradeColor[0];
                EquipBtnText[9].color = gradeColor[0];
                break;
        }
    }
    /// <summary>
    /// Full redraw of the open kind, in order: previews, tabs and equip highlight, the ten visible
    /// counts and merge labels, merge button colors, the merge-all button, the buff texts, then the
    /// relic rows. Every count comes from PlayerPrefs through the properties, so the panel shows
    /// the saved state.
    /// </summary>
    public void UpdatePanel()
    {
        // 아이템 미장착 시 [강철의 모험] [0] 스프라이트 대입
        if (currentHair == -1)
        {
            ItemImage[0].sprite = HairSprite[0];
        }
        else
        {
            ItemImage[0].sprite = HairSprite[currentHair];
        }
        if (currentCostume == -1)
        {
            ItemImage[1].sprite = CostumeSprite[0];
        }
        else
        {
            ItemImage[1].sprite = CostumeSprite[currentCostume];
        }
        if (currentShose == -1)
        {
            ItemImage[2].sprite = ShoseSprite[0];
        }
        else
        {
            ItemImage[2].sprite = ShoseSprite[currentShose];
        }
        // Tab and equip highlight are drawn first. The count and buff sections that follow depend
        // only on currentItemKind and the counts.
        TapBtnUpdate();
        // 갯수업데이트
        switch (currentItemKind)
        {
            // Only grades E to RR (indexes 0 to 9) have count and merge labels.
            case 1:
                // The label reads "Lv." but the number is the item count of that grade.
                NumText[0].text = "" + "Lv." + hairSumE + "";
                NumText[1].text = "" + "Lv." + hairSumD + "";
                NumText[2].text = "" + "Lv." + hairSumC + "";
                NumText[3].text = "" + "Lv." + hairSumB + "";
                NumText[4].text = "" + "Lv." + hairSumA + "";
                NumText[5].text = "" + "Lv." + hairSumAA + "";
                NumText[6].text = "" + "Lv." + hairSumS + "";
                NumText[7].text = "" + "Lv." + hairSumSS + "";
                NumText[8].text = "" + "Lv." + hairSumR + "";
                NumText[9].text = "" + "Lv." + hairSumRR + "";

                // The number of items still needed to complete the next set of three. Example: 4
                // items give 4 mod 3 = 1, so "2EA"; 3 items and 0 items both give "3EA". A
                // negative count gives a negative remainder in C#, so -1 shows "4EA".
                CombineBtnText[0].text = "" + (3 - (hairSumE % 3)) + "EA";
                CombineBtnText[1].text = "" + (3 - (hairSumD % 3)) + "EA";
                CombineBtnText[2].text = "" + (3 - (hairSumC % 3)) + "EA";
                CombineBtnText[3].text = "" + (3 - (hairSumB % 3)) + "EA";
                CombineBtnText[4].text = "" + (3 - (hairSumA % 3)) + "EA";
                CombineBtnText[5].text = "" + (3 - (hairSumAA % 3)) + "EA";
                CombineBtnText[6].text = "" + (3 - (hairSumS % 3)) + "EA";
                CombineBtnText[7].text = "" + (3 - (hairSumSS % 3)) + "EA";
                CombineBtnText[8].text = "" + (3 - (hairSumR % 3)) + "EA";
                CombineBtnText[9].text = "" + (3 - (hairSumRR % 3)) + "EA";
                break;
            // Costume counts go into the same ten labels.
            case 2:
                NumText[0].text = "" + "Lv." + costumeSumE + "";
                NumText[1].text = "" + "Lv." + costumeSumD + "";
                NumText[2].text = "" + "Lv." + costumeSumC + "";
                NumText[3].text = "" + "Lv." + costumeSumB + "";
                NumText[4].text = "" + "Lv." + costumeSumA + "";
                NumText[5].text = "" + "Lv." + costumeSumAA + "";
                NumText[6].text = "" + "Lv." + costumeSumS + "";
                NumText[7].text = "" + "Lv." + costumeSumSS + "";
                NumText[8].text = "" + "Lv." + costumeSumR + "";
                NumText[9].text = "" + "Lv." + costumeSumRR + "";

                CombineBtnText[0].text = "" + (3 - (costumeSumE % 3)) + "EA";
                CombineBtnText[1].text = "" + (3 - (costumeSumD % 3)) + "EA";
                CombineBtnText[2].text = "" + (3 - (costumeSumC % 3)) + "EA";
                CombineBtnText[3].text = "" + (3 - (costumeSumB % 3)) + "EA";
                CombineBtnText[4].text = "" + (3 - (costumeSumA % 3)) + "EA";
                CombineBtnText[5].text = "" + (3 - (costumeSumAA % 3)) + "EA";
                CombineBtnText[6].text = "" + (3 - (costumeSumS % 3)) + "EA";
                CombineBtnText[7].text = "" + (3 - (costumeSumSS % 3)) + "EA";
                CombineBtnText[8].text = "" + (3 - (costumeSumR % 3)) + "EA";
                CombineBtnText[9].text = "" + (3 - (costumeSumRR % 3)) + "EA";
                break;
            // Shose counts go into the same ten labels.
            case 3:
                NumText[0].text = "" + "Lv." + shoseSumE + "";
                NumText[1].text = "" + "Lv." + shoseSumD + "";
                NumText[2].text = "" + "Lv." + shoseSumC + "";
                NumText[3].text = "" + "Lv." + shoseSumB + "";
                NumText[4].text = "" + "Lv." + shoseSumA + "";
                NumText[5].text = "" + "Lv." + shoseSumAA + "";
                NumText[6].text = "" + "Lv." + shoseSumS + "";
                NumText[7].text = "" + "Lv." + shoseSumSS + "";
                NumText[8].text = "" + "Lv." + shoseSumR + "";
                NumText[9].text = "" + "Lv." + shoseSumRR + "";

                CombineBtnText[0].text = "" + (3 - (shoseSumE % 3)) + "EA";
                CombineBtnText[1].text = "" + (3 - (shoseSumD % 3)) + "EA";
                CombineBtnText[2].text = "" + (3 - (shoseSumC % 3)) + "EA";
                CombineBtnText[3].text = "" + (3 - (shoseSumB % 3)) + "EA";
                CombineBtnText[4].text = "" + (3 - (shoseSumA % 3)) + "EA";
                CombineBtnText[5].text = "" + (3 - (shoseSumAA % 3)) + "EA";
                CombineBtnText[6].text = "" + (3 - (shoseSumS % 3)) + "EA";
                CombineBtnText[7].text = "" + (3 - (shoseSumSS % 3)) + "EA";
                CombineBtnText[8].text = "" + (3 - (shoseSumR % 3)) + "EA";
                CombineBtnText[9].text = "" + (3 - (shoseSumRR % 3)) + "EA";
                break;
        }
        // 아이템 합성 부분
        switch (currentItemKind)
        {
            case 1:
                // A grade with three or more items turns its button and count blue: its
                // CombineItem button can merge it.
                if (hairSumE >= 3)
                {
                    CombineBtnImage[0].sprite = BtnBlue;
                    CombineBtnText[0].color = gradeColor[2];
                    NumText[0].color = gradeColor[2];
                }
                else
                {
                    CombineBtnImage[0].sprite = BtnGreen;
                    CombineBtnText[0].color = Color.white;
                    NumText[0].color = Color.white;
                }
                if (hairSumD >= 3)
                {
                    CombineBtnImage[1].sprite = BtnBlue;
                    CombineBtnText[1].color = gradeColor[2];
                    NumText[1].color = gradeColor[2];
                }
                else
                {
                    CombineBtnImage[1].sprite = BtnGreen;
                    CombineBtnText[1].color = Color.white;
                    NumText[1].color = Color.white;
                }
                if (hairSumC >= 3)
                {
                    CombineBtnImage[2].sprite = BtnBlue;
                    CombineBtnText[2].color = gradeColor[2];
                    NumText[2].color = gradeColor[2];
                }
                else
                {
                    CombineBtnImage[2].sprite = BtnGreen;
                    CombineBtnText[2].color = Color.white;
                    NumText[2].color = Color.white;
                }
                if (hairSumB >= 3)
                {
                    CombineBtnImage[3].sprite = BtnBlue;
                    CombineBtnText[3].color = gradeColor[2];
                    NumText[3].color = gradeColor[2];
                }
                else
                {
                    CombineBtnImage[3].sprite = BtnGreen;
                    CombineBtnText[3].color = Color.white;
                    NumText[3].color = Color.white;
                }
                if (hairSumA >= 3)
                {
                    CombineBtnImage[4].sprite = BtnBlue;
                    CombineBtnText[4].color = gradeColor[2];
                    NumText[4].color = gradeColor[2];
                }
                else
                {
                    CombineBtnImage[4].sprite = BtnGreen;
                    CombineBtnText[4].color = Color.white;
                    NumText[4].color = Color.white;
                }
                if (hairSumAA >= 3)
                {
                    CombineBtnImage[5].sprite = BtnBlue;
                    CombineBtnText[5].color = gradeColor[2];
                    NumText[5].color = gradeColor[2];
                }
                else
                {
                    CombineBtnImage[5].sprite = BtnGreen;
                    CombineBtnText[5].color = Color.white;
                    NumText[5].color = Color.white;
                }
                if (hairSumS >= 3)
                {
                    CombineBtnImage[6].sprite = BtnBlue;
                    CombineBtnText[6].color = gradeColor[2];
                    NumText[6].color = gradeColor[2];
                }
                else
                {
                    CombineBtnImage[6].sprite = BtnGreen;
                    CombineBtnText[6].color = Color.white;
                    NumText[6].color = Color.white;
                }
                if (hairSumSS >= 3)
                {
                    CombineBtnImage[7].sprite = BtnBlue;
                    CombineBtnText[7].color = gradeColor[2];
                    NumText[7].color = gradeColor[2];
                }
                else
                {
                    CombineBtnImage[7].sprite = BtnGreen;
                    CombineBtnText[7].color = Color.white;
                    NumText[7].color = Color.white;
                }
                if (hairSumR >= 3)
                {
                    CombineBtnImage[8].sprite = BtnBlue;
                    CombineBtnText[8].color = gradeColor[2];
                    NumText[8].color = gradeColor[2];
                }
                else
                {
                    CombineBtnImage[8].sprite = BtnGreen;
                    CombineBtnText[8].color = Color.white;
                    NumText[8].color = Color.white;
                }
                if (hairSumRR >= 3)
                {
                    CombineBtnImage[9].sprite = BtnBlue;
                    CombineBtnText[9].color = gradeColor[2];
                    NumText[9].color = gradeColor[2];
                }
                else
                {
                    CombineBtnImage[9].sprite = BtnGreen;
                    CombineBtnText[9].color = Color.white;
                    NumText[9].color = Color.white;
                }
                break;
            case 2:
                // Costume uses the same three-item threshold and colors as hair.
                if (costumeSumE >= 3)
                {
                    CombineBtnImage[0].sprite = BtnBlue;
                    CombineBtnText[0].color = gradeColor[2];
                    NumText[0].color = gradeColor[2];
                }
                else
                {
                    CombineBtnImage[0].sprite = BtnGreen;
                    CombineBtnText[0].color = Color.white;
                    NumText[0].color = Color.white;
                }
                if (costumeSumD >= 3)
                {
                    CombineBtnImage[1].sprite = BtnBlue;
                    CombineBtnText[1].color = gradeColor[2];
                    NumText[1].color = gradeColor[2];
                }
                else
                {
                    CombineBtnImage[1].sprite = BtnGreen;
                    CombineBtnText[1].color = Color.white;
                    NumText[1].color = Color.white;
                }
                if (costumeSumC >= 3)
                {
                    CombineBtnImage[2].sprite = BtnBlue;
                    CombineBtnText[2].color = gradeColor[2];
                    NumText[2].color = gradeColor[2];
                }
                else
                {
                    CombineBtnImage[2].sprite = BtnGreen;
                    CombineBtnText[2].color = Color.white;
                    NumText[2].color = Color.white;
                }
                if (costumeSumB >= 3)
                {
                    CombineBtnImage[3].sprite = BtnBlue;
                    CombineBtnText[3].color = gradeColor[2];
                    NumText[3].color = gradeColor[2];
                }
                else
                {
                    CombineBtnImage[3].sprite = BtnGreen;
                    CombineBtnText[3].color = Color.white;
                    NumText[3].color = Color.white;
                }
                if (costumeSumA >= 3)
                {
                    CombineBtnImage[4].sprite = BtnBlue;
                    CombineBtnText[4].color = gradeColor[2];
                    NumText[4].color = gradeColor[2];
                }
                else
                {
                    CombineBtnImage[4].sprite = BtnGreen;
                    CombineBtnText[4].color = Color.white;
                    NumText[4].color = Color.white;
                }
                if (costumeSumAA >= 3)
                {
                    CombineBtnImage[5].sprite = BtnBlue;
                    CombineBtnText[5].color = gradeColor[2];
                    NumText[5].color = gradeColor[2];
                }
                else
                {
                    CombineBtnImage[5].sprite = BtnGreen;
                    CombineBtnText[5].color = Color.white;
                    NumText[5].color = Color.white;
                }
                if (costumeSumS >= 3)
                {
                    CombineBtnImage[6].sprite = BtnBlue;
                    CombineBtnText[6].color = gradeColor[2];
                    NumText[6].color = gradeColor[2];
                }
                else
                {
                    CombineBtnImage[6].sprite = BtnGreen;
                    CombineBtnText[6].color = Color.white;
                    NumText[6].color = Color.white;
                }
                if (costumeSumSS >= 3)
                {
                    CombineBtnImage[7].sprite = BtnBlue;
                    CombineBtnText[7].color = gradeColor[2];
                    NumText[7].color = gradeColor[2];
                }
                else
                {
                    CombineBtnImage[7].sprite = BtnGreen;
                    CombineBtnText[7].color = Color.white;
                    NumText[7].color = Color.white;
                }
                if (costumeSumR >= 3)
                {
                    CombineBtnImage[8].sprite = BtnBlue;
                    CombineBtnText[8].color = gradeColor[2];
                    NumText[8].color = gradeColor[2];
                }
                else
                {
                    CombineBtnImage[8].sprite = BtnGreen;
                    CombineBtnText[8].color = Color.white;
                    NumText[8].color = Color.white;
                }
                if (costumeSumRR >= 3)
                {
                    CombineBtnImage[9].sprite = BtnBlue;
                    CombineBtnText[9].color = gradeColor[2];
                    NumText[9].color = gradeColor[2];
                }
                else
                {
                    CombineBtnImage[9].sprite = BtnGreen;
                    CombineBtnText[9].color = Color.white;
                    NumText[9].color = Color.white;
                }
                break;
            case 3:
                // Shose uses the same three-item threshold and colors as hair.
                if (shoseSumE >= 3)
                {
                    CombineBtnImage[0].sprite = BtnBlue;
                    CombineBtnText[0].color = gradeColor[2];
                    NumText[0].color = gradeColor[2];
                }
                else
                {
                    CombineBtnImage[0].sprite = BtnGreen;
                    CombineBtnText[0].color = Color.white;
                    NumText[0].color = Color.white;
                }
                if (shoseSumD >= 3)
                {
                    CombineBtnImage[1].sprite = BtnBlue;
                    CombineBtnText[1].color = gradeColor[2];
                    NumText[1].color = gradeColor[2];
                }
                else
                {
                    CombineBtnImage[1].sprite = BtnGreen;
                    CombineBtnText[1].color = Color.white;
                    NumText[1].color = Color.white;
                }
                if (shoseSumC >= 3)
                {
                    CombineBtnImage[2].sprite = BtnBlue;
                    CombineBtnText[2].color = gradeColor[2];
                    NumText[2].color = gradeColor[2];
                }
                else
                {
                    CombineBtnImage[2].sprite = BtnGreen;
                    CombineBtnText[2].color = Color.white;
                    NumText[2].color = Color.white;
                }
                if (shoseSumB >= 3)
                {
                    CombineBtnImage[3].sprite = BtnBlue;
                    CombineBtnText[3].color = gradeColor[2];
                    NumText[3].color = gradeColor[2];
                }
                else
                {
                    CombineBtnImage[3].sprite = BtnGreen;
                    CombineBtnText[3].color = Color.white;
                    NumText[3].color = Color.white;
                }
                if (shoseSumA >= 3)
                {
                    CombineBtnImage[4].sprite = BtnBlue;
                    CombineBtnText[4].color = gradeColor[2];
                    NumText[4].color = gradeColor[2];
                }
                else
                {
                    CombineBtnImage[4].sprite = BtnGreen;
                    CombineBtnText[4].color = Color.white;
                    NumText[4].color = Color.white;
                }
                if (shoseSumAA >= 3)
                {
                    CombineBtnImage[5].sprite = BtnBlue;
                    CombineBtnText[5].color = gradeColor[2];
                    NumText[5].color = gradeColor[2];
                }
                else
                {
                    CombineBtnImage[5].sprite = BtnGreen;
                    CombineBtnText[5].color = Color.white;
                    NumText[5].color = Color.white;
                }
                if (shoseSumS >= 3)
                {
                    CombineBtnImage[6].sprite = BtnBlue;
                    CombineBtnText[6].color = gradeColor[2];
                    NumText[6].color = gradeColor[2];
                }
                else
                {
                    CombineBtnImage[6].sprite = BtnGreen;
                    CombineBtnText[6].color = Color.white;
                    NumText[6].color = Color.white;
                }
                if (shoseSumSS >= 3)
                {
                    CombineBtnImage[7].sprite = BtnBlue;
                    CombineBtnText[7].color = gradeColor[2];
                    NumText[7].color = gradeColor[2];
                }
                else
                {
                    CombineBtnImage[7].sprite = BtnGreen;
                    CombineBtnText[7].color = Color.white;
                    NumText[7].color = Color.white;
                }
                if (shoseSumR >= 3)
                {
                    CombineBtnImage[8].sprite = BtnBlue;
                    CombineBtnText[8].color = gradeColor[2];
                    NumText[8].color = gradeColor[2];
                }
                else
                {
                    CombineBtnImage[8].sprite = BtnGreen;
                    CombineBtnText[8].color = Color.white;
                    NumText[8].color = Color.white;
                }
                if (shoseSumRR >= 3)
                {
                    CombineBtnImage[9].sprite = BtnBlue;
                    CombineBtnText[9].color = gradeColor[2];
                    NumText[9].color = gradeColor[2];
                }
                else
                {
                    CombineBtnImage[9].sprite = BtnGreen;
                    CombineBtnText[9].color = Color.white;
                    NumText[9].color = Color.white;
                }
                break;
        }
        // 일괄합성 버튼
        switch (currentItemKind)
        {
            case 1:
                // Checks all 28 grades, including those without a label, so the merge-all button
                // can be blue while every visible merge button is green.
                if (hairSumE >= 3 || hairSumD >= 3 || hairSumC >= 3 || hairSumB >= 3 || hairSumA >= 3 || hairSumAA >= 3 || hairSumS >= 3 || hairSumSS >= 3 || hairSumR >= 3 || hairSumRR >= 3 || hairSumL >= 3 ||
                    hairSumLL >= 3 || hairSumM >= 3 || hairSumMM >= 3 || hairSumU >= 3 || hairSumUU >= 3 || hairSumZ >= 3 || hairSumZZ >= 3 || hairSumO >= 3 || hairSumOO >= 3 || hairSumV >= 3 || hairSumVV >= 3 || hairSumX >= 3 || hairSumXX >= 3 || hairSumY >= 3 || hairSumYY >= 3 || hairSumW >= 3 || hairSumWW >= 3)
                {
                    // Blue means CombineAllBtn has at least one merge to do for this kind.
                    CombineBtnImage[10].sprite = BtnBlue;
                }
                else
                {
                    CombineBtnImage[10].sprite = BtnGreen;
                }
                break;
            case 2:
                // Same 28-grade check for costume.
                if (costumeSumE >= 3 || costumeSumD >= 3 || costumeSumC >= 3 || costumeSumB >= 3 || costumeSumA >= 3 || costumeSumAA >= 3 || costumeSumS >= 3 || costumeSumSS >= 3 || costumeSumR >= 3 || costumeSumRR >= 3 || costumeSumL >= 3 ||
                    costumeSumLL >= 3 || costumeSumM >= 3 || costumeSumMM >= 3 || costumeSumU >= 3 || costumeSumUU >= 3 || costumeSumZ >= 3 || costumeSumZZ >= 3 || costumeSumO >= 3 || costumeSumOO >= 3 || costumeSumV >= 3 || costumeSumVV >= 3 || costumeSumX >= 3 || costumeSumXX >= 3 || costumeSumY >= 3 || costumeSumYY >= 3 || costumeSumW >= 3 || costumeSumWW >= 3)
                {
                    CombineBtnImage[10].sprite = BtnBlue;
                }
                else
                {
                    CombineBtnImage[10].sprite = BtnGreen;
                }
                break;
            case 3:
                // Same 28-grade check for shose.
                if (shoseSumE >= 3 || shoseSumD >= 3 || shoseSumC >= 3 || shoseSumB >= 3 || shoseSumA >= 3 || shoseSumAA >= 3 || shoseSumS >= 3 || shoseSumSS >= 3 || shoseSumR >= 3 || shoseSumRR >= 3 || shoseSumL >= 3 ||
                    shoseSumLL >= 3 || shoseSumM >= 3 || shoseSumMM >= 3 || shoseSumU >= 3 || shoseSumUU >= 3 || shoseSumZ >= 3 || shoseSumZZ >= 3 || shoseSumO >= 3 || shoseSumOO >= 3 || shoseSumV >= 3 || shoseSumVV >= 3 || shoseSumX >= 3 || shoseSumXX >= 3 || shoseSumY >= 3 || shoseSumYY >= 3 || shoseSumW >= 3 || shoseSumWW >= 3)
                {
                    CombineBtnImage[10].sprite = BtnBlue;
                }
                else
                {
                    CombineBtnImage[10].sprite = BtnGreen;
                }
                break;
        }
        // 설명 부분
        switch (currentItemKind)
        {
            // The total buff percent is the sum over the 28 grades of count × count multiplier ×
            // grade buff, rounded to a whole number. Example: 4 E items give 4 × 2 × 0.05 = 0.4
            // and 1 D item gives 1 × 3 × 5 = 15, so the text reads 15%.
            case 1:
                // E
                hairBuffString = (((hairSumE * hairItemNumBuff[0]) * hairBuff[0]) + ((hairSumD * hairItemNumBuff[1]) * hairBuff[1]) + ((hairSumC * hairItemNumBuff[2]) * hairBuff[2]) +
                ((hairSumB * hairItemNumBuff[3]) * hairBuff[3]) + ((hairSumA * hairItemNumBuff[4]) * hairBuff[4]) + ((hairSumAA * hairItemNumBuff[5]) * hairBuff[5]) +
                ((hairSumS * hairItemNumBuff[6]) * hairBuff[6]) + ((hairSumSS * hairItemNumBuff[7]) * hairBuff[7]) + ((hairSumR * hairItemNumBuff[8]) * hairBuff[8]) +
                ((hairSumRR * hairItemNumBuff[9]) * hairBuff[9]) + ((hairSumL * hairItemNumBuff[10]) * hairBuff[10]) + ((hairSumLL * hairItemNumBuff[11]) * hairBuff[11]) +
                ((hairSumM * hairItemNumBuff[12]) * hairBuff[12]) + ((hairSumMM * hairItemNumBuff[13]) * hairBuff[13]) + ((hairSumU * hairItemNumBuff[14]) * hairBuff[14]) +
                ((hairSumUU * hairItemNumBuff[15]) * hairBuff[15]) + ((hairSumZ * hairItemNumBuff[16]) * hairBuff[16]) + ((hairSumZZ * hairItemNumBuff[17]) * hairBuff[17]) +
                ((hairSumO * hairItemNumBuff[18]) * hairBuff[18]) + ((hairSumOO * hairItemNumBuff[19]) * hairBuff[19]) + ((hairSumV * hairItemNumBuff[20]) * hairBuff[20]) +
                ((hairSumVV * hairItemNumBuff[21]) * hairBuff[21]) + ((hairSumX * hairItemNumBuff[22]) * hairBuff[22]) + ((hairSumXX * hairItemNumBuff[23]) * hairBuff[23]) +
                ((hairSumY * hairItemNumBuff[24]) * hairBuff[24]) + ((hairSumYY * hairItemNumBuff[25]) * hairBuff[25]) + ((hairSumW * hairItemNumBuff[26]) * hairBuff[26]) +
                ((hairSumWW * hairItemNumBuff[27]) * hairBuff[27])).ToString("F0");

                // InfoText[0] shows the total. The grade texts that follow show only each grade's
                // buff, without counts.
                InfoText[0].text = "" + hairBuffString + "%";
                // F0 rounds, so a 0.05 buff shows as 0% and 25 shows as 25%. Entries 1 to 28 map
                // to grades 0 to 27.
                InfoText[1].text = "" + (hairBuff[0]).ToString("F0") + "%";
                InfoText[2].text = "" + (hairBuff[1]).ToString("F0") + "%";
                InfoText[3].text = "" + (hairBuff[2]).ToString("F0") + "%";
                InfoText[4].text = "" + (hairBuff[3]).ToString("F0") + "%";
                InfoText[5].text = "" + (hairBuff[4]).ToString("F0") + "%";
                InfoText[6].text = "" + (hairBuff[5]).ToString("F0") + "%";
                InfoText[7].text = "" + (hairBuff[6]).ToString("F0") + "%";
                InfoText[8].text = "" + (hairBuff[7]).ToString("F0") + "%";
                InfoText[9].text = "" + (hairBuff[8]).ToString("F0") + "%";
                InfoText[10].text = "" + (hairBuff[9]).ToString("F0") + "%";
                InfoText[11].text = "" + (hairBuff[10]).ToString("F0") + "%";
                InfoText[12].text = "" + (hairBuff[11]).ToString("F0") + "%";
                InfoText[13].text = "" + (hairBuff[12]).ToString("F0") + "%";
                InfoText[14].text = "" + (hairBuff[13]).ToString("F0") + "%";
                InfoText[15].text = "" + (hairBuff[14]).ToString("F0") + "%";
                InfoText[16].text = "" + (hairBuff[15]).ToString("F0") + "%";
                InfoText[17].text = "" + (hairBuff[16]).ToString("F0") + "%";
                InfoText[18].text = "" + (hairBuff[17]).ToString("F0") + "%";
                InfoText[19].text = "" + (hairBuff[18]).ToString("F0") + "%";
                InfoText[20].text = "" + (hairBuff[19]).ToString("F0") + "%";
                InfoText[21].text = "" + (hairBuff[20]).ToString("F0") + "%";
                InfoText[22].text = "" + (hairBuff[21]).ToString("F0") + "%";
                InfoText[23].text = "" + (hairBuff[22]).ToString("F0") + "%";
                InfoText[24].text = "" + (hairBuff[23]).ToString("F0") + "%";
                InfoText[25].text = "" + (hairBuff[24]).ToString("F0") + "%";
                InfoText[26].text = "" + (hairBuff[25]).ToString("F0") + "%";
                InfoText[27].text = "" + (hairBuff[26]).ToString("F0") + "%";
                InfoText[28].text = "" + (hairBuff[27]).ToString("F0") + "%";
                break;
            // Costume total, same formula using the costume counts and tables.
            case 2:
                // E
                costumeBuffString = (((costumeSumE * costumeItemNumBuff[0]) * costumeBuff[0]) + ((costumeSumD * costumeItemNumBuff[1]) * costumeBuff[1]) + ((costumeSumC * costumeItemNumBuff[2]) * costumeBuff[2]) +
                ((costumeSumB * costumeItemNumBuff[3]) * costumeBuff[3]) + ((costumeSumA * costumeItemNumBuff[4]) * costumeBuff[4]) + ((costumeSumAA * costumeItemNumBuff[5]) * costumeBuff[5]) +
                ((costumeSumS * costumeItemNumBuff[6]) * costumeBuff[6]) + ((costumeSumSS * costumeItemNumBuff[7]) * costumeBuff[7]) + ((costumeSumR * costumeItemNumBuff[8]) * costumeBuff[8]) +
                ((costumeSumRR * costumeItemNumBuff[9]) * costumeBuff[9]) + ((costumeSumL * costumeItemNumBuff[10]) * costumeBuff[10]) + ((costumeSumLL * costumeItemNumBuff[11]) * costumeBuff[11]) +
                ((costumeSumM * costumeItemNumBuff[12]) * costumeBuff[12]) + ((costumeSumMM * costumeItemNumBuff[13]) * costumeBuff[13]) + ((costumeSumU * costumeItemNumBuff[14]) * costumeBuff[14]) +
                ((costumeSumUU * costumeItemNumBuff[15]) * costumeBuff[15]) + ((costumeSumZ * costumeItemNumBuff[16]) * costumeBuff[16]) + ((costumeSumZZ * costumeItemNumBuff[17]) * costumeBuff[17]) +
                ((costumeSumO * costumeItemNumBuff[18]) * costumeBuff[18]) + ((costumeSumOO * costumeItemNumBuff[19]) * costumeBuff[19]) + ((costumeSumV * costumeItemNumBuff[20]) * costumeBuff[20]) +
                ((costumeSumVV * costumeItemNumBuff[21]) * costumeBuff[21]) + ((costumeSumX * costumeItemNumBuff[22]) * costumeBuff[22]) + ((costumeSumXX * costumeItemNumBuff[23]) * costumeBuff[23]) +
                ((costumeSumY * costumeItemNumBuff[24]) * costumeBuff[24]) + ((costumeSumYY * costumeItemNumBuff[25]) * costumeBuff[25]) + ((costumeSumW * costumeItemNumBuff[26]) * costumeBuff[26]) +
                ((costumeSumWW * costumeItemNumBuff[27]) * costumeBuff[27])).ToString("F0");

                InfoText[0].text = "" + costumeBuffString + "%";
                InfoText[1].text = "" + (costumeBuff[0]).ToString("F0") + "%";
                InfoText[2].text = "" + (costumeBuff[1]).ToString("F0") + "%";
                InfoText[3].text = "" + (costumeBuff[2]).ToString("F0") + "%";
                InfoText[4].text = "" + (costumeBuff[3]).ToString("F0") + "%";
                InfoText[5].text = "" + (costumeBuff[4]).ToString("F0") + "%";
                InfoText[6].text = "" + (costumeBuff[5]).ToString("F0") + "%";
                InfoText[7].text = "" + (costumeBuff[6]).ToString("F0") + "%";
                InfoText[8].text = "" + (costumeBuff[7]).ToString("F0") + "%";
                InfoText[9].text = "" + (costumeBuff[8]).ToString("F0") + "%";
                InfoText[10].text = "" + (costumeBuff[9]).ToString("F0") + "%";
                InfoText[11].text = "" + (costumeBuff[10]).ToString("F0") + "%";
                InfoText[12].text = "" + (costumeBuff[11]).ToString("F0") + "%";
                InfoText[13].text = "" + (costumeBuff[12]).ToString("F0") + "%";
                InfoText[14].text = "" + (costumeBuff[13]).ToString("F0") + "%";
                InfoText[15].text = "" + (costumeBuff[14]).ToString("F0") + "%";
                InfoText[16].text = "" + (costumeBuff[15]).ToString("F0") + "%";
                InfoText[17].text = "" + (costumeBuff[16]).ToString("F0") + "%";
                InfoText[18].text = "" + (costumeBuff[17]).ToString("F0") + "%";
                InfoText[19].text = "" + (costumeBuff[18]).ToString("F0") + "%";
                InfoText[20].text = "" + (costumeBuff[19]).ToString("F0") + "%";
                InfoText[21].text = "" + (costumeBuff[20]).ToString("F0") + "%";
                InfoText[22].text = "" + (costumeBuff[21]).ToString("F0") + "%";
                InfoText[23].text = "" + (costumeBuff[22]).ToString("F0") + "%";
                InfoText[24].text = "" + (costumeBuff[23]).ToString("F0") + "%";
                InfoText[25].text = "" + (costumeBuff[24]).ToString("F0") + "%";
                InfoText[26].text = "" + (costumeBuff[25]).ToString("F0") + "%";
                InfoText[27].text = "" + (costumeBuff[26]).ToString("F0") + "%";
                InfoText[28].text = "" + (costumeBuff[27]).ToString("F0") + "%";
                break;
            // Shose total, same formula using the shose counts and tables.
            case 3:
                // E
                shoseBuffString = (((shoseSumE * shoseItemNumBuff[0]) * shoseBuff[0]) + ((shoseSumD * shoseItemNumBuff[1]) * shoseBuff[1]) + ((shoseSumC * shoseItemNumBuff[2]) * shoseBuff[2]) +
                ((shoseSumB * shoseItemNumBuff[3]) * shoseBuff[3]) + ((shoseSumA * shoseItemNumBuff[4]) * shoseBuff[4]) + ((shoseSumAA * shoseItemNumBuff[5]) * shoseBuff[5]) +
                ((shoseSumS * shoseItemNumBuff[6]) * shoseBuff[6]) + ((shoseSumSS * shoseItemNumBuff[7]) * shoseBuff[7]) + ((shoseSumR * shoseItemNumBuff[8]) * shoseBuff[8]) +
                ((shoseSumRR * shoseItemNumBuff[9]) * shoseBuff[9]) + ((shoseSumL * shoseItemNumBuff[10]) * shoseBuff[10]) + ((shoseSumLL * shoseItemNumBuff[11]) * shoseBuff[11]) +
                ((shoseSumM * shoseItemNumBuff[12]) * shoseBuff[12]) + ((shoseSumMM * shoseItemNumBuff[13]) * shoseBuff[13]) + ((shoseSumU * shoseItemNumBuff[14]) * shoseBuff[14]) +
                ((shoseSumUU * shoseItemNumBuff[15]) * shoseBuff[15]) + ((shoseSumZ * shoseItemNumBuff[16]) * shoseBuff[16]) + ((shoseSumZZ * shoseItemNumBuff[17]) * shoseBuff[17]) +
                ((shoseSumO * shoseItemNumBuff[18]) * shoseBuff[18]) + ((shoseSumOO * shoseItemNumBuff[19]) * shoseBuff[19]) + ((shoseSumV * shoseItemNumBuff[20]) * shoseBuff[20]) +
                ((shoseSumVV * shoseItemNumBuff[21]) * shoseBuff[21]) + ((shoseSumX * shoseItemNumBuff[22]) * shoseBuff[22]) + ((shoseSumXX * shoseItemNumBuff[23]) * shoseBuff[23]) +
                ((shoseSumY * shoseItemNumBuff[24]) * shoseBuff[24]) + ((shoseSumYY * shoseItemNumBuff[25]) * shoseBuff[25]) + ((shoseSumW * shoseItemNumBuff[26]) * shoseBuff[26]) +
                ((shoseSumWW * shoseItemNumBuff[27]) * shoseBuff[27])).ToString("F0");

                InfoText[0].text = "" + shoseBuffString + "%";
                InfoText[1].text = "" + (shoseBuff[0]).ToString("F0") + "%";
                InfoText[2].text = "" + (shoseBuff[1]).ToString("F0") + "%";
                InfoText[3].text = "" + (shoseBuff[2]).ToString("F0") + "%";
                InfoText[4].text = "" + (shoseBuff[3]).ToString("F0") + "%";
                InfoText[5].text = "" + (shoseBuff[4]).ToString("F0") + "%";
                InfoText[6].text = "" + (shoseBuff[5]).ToString("F0") + "%";
                InfoText[7].text = "" + (shoseBuff[6]).ToString("F0") + "%";
                InfoText[8].text = "" + (shoseBuff[7]).ToString("F0") + "%";
                InfoText[9].text = "" + (shoseBuff[8]).ToString("F0") + "%";
                InfoText[10].text = "" + (shoseBuff[9]).ToString("F0") + "%";
                InfoText[11].text = "" + (shoseBuff[10]).ToString("F0") + "%";
                InfoText[12].text = "" + (shoseBuff[11]).ToString("F0") + "%";
                InfoText[13].text = "" + (shoseBuff[12]).ToString("F0") + "%";
                InfoText[14].text = "" + (shoseBuff[13]).ToString("F0") + "%";
                InfoText[15].text = "" + (shoseBuff[14]).ToString("F0") + "%";
                InfoText[16].text = "" + (shoseBuff[15]).ToString("F0") + "%";
                InfoText[17].text = "" + (shoseBuff[16]).ToString("F0") + "%";
                InfoText[18].text = "" + (shoseBuff[17]).ToString("F0") + "%";
                InfoText[19].text = "" + (shoseBuff[18]).ToString("F0") + "%";
                InfoText[20].text = "" + (shoseBuff[19]).ToString("F0") + "%";
                InfoText[21].text = "" + (shoseBuff[20]).ToString("F0") + "%";
                InfoText[22].text = "" + (shoseBuff[21]).ToString("F0") + "%";
                InfoText[23].text = "" + (shoseBuff[22]).ToString("F0") + "%";
                InfoText[24].text = "" + (shoseBuff[23]).ToString("F0") + "%";
                InfoText[25].text = "" + (shoseBuff[24]).ToString("F0") + "%";
                InfoText[26].text = "" + (shoseBuff[25]).ToString("F0") + "%";
                InfoText[27].text = "" + (shoseBuff[26]).ToString("F0") + "%";
                InfoText[28].text = "" + (shoseBuff[27]).ToString("F0") + "%";
                break;
        }

        // 유물 부분
        UpdateRelicPanel();
    }
    /// <summary>
    /// Runs every frame. It reapplies the three preview sprites from the saved slots and switches
    /// each CriticalRelic marker on at relic level 10 or higher. Every check reads PlayerPrefs
    /// through the properties, so each frame makes several lookups.
    /// </summary>
    private void Update()
    {
        // The -1 check reads through ItemManager.instance while the index reads this object's
        // property. Both reach the same PlayerPrefs key, so they agree.
        if (ItemManager.instance.currentHair == -1)
        {
            ItemImage[0].sprite = HairSprite[0];
        }
        else
        {
            ItemImage[0].sprite = HairSprite[currentHair];
        }
        if (ItemManager.instance.currentCostume == -1)
        {
            ItemImage[1].sprite = CostumeSprite[0];
        }
        else
        {
            ItemImage[1].sprite = CostumeSprite[currentCostume];
        }
        if (ItemManager.instance.currentShose == -1)
        {
            ItemImage[2].sprite = ShoseSprite[0];
        }
        else
        {
            ItemImage[2].sprite = ShoseSprite[currentShose];
        }

        // The five markers follow relicLv01 to relicLv05. Level 10 is the same threshold that
        // colors the level label in UpdateRelicPanel.
        if (ItemManager.instance.relicLv01 >= 10) { CriticalRelic[0].SetActive(true); }
        else { CriticalRelic[0].SetActive(false); }
        if (ItemManager.instance.relicLv02 >= 10) { CriticalRelic[1].SetActive(true); }
        else { CriticalRelic[1].SetActive(false); }
        if (ItemManager.instance.relicLv03 >= 10) { CriticalRelic[2].SetActive(true); }
        else { CriticalRelic[2].SetActive(false); }
        if (ItemManager.instance.relicLv04 >= 10) { CriticalRelic[3].SetActive(true); }
        else { CriticalRelic[3].SetActive(false); }
        if (ItemManager.instance.relicLv05 >= 10) { CriticalRelic[4].SetActive(true); }
        else { CriticalRelic[4].SetActive(false); }
    }
    /// <summary>
    /// No field sits behind any count property: the getter reads and the setter writes its
    /// PlayerPrefs key, and a missing key reads 0. A statement such as hairSumE -= 3 therefore
    /// performs one read and one write.
    /// </summary>
    public int hairSumE
    {
        get { return PlayerPrefs.GetInt("hairE"); }
        set {
            PlayerPrefs.SetInt("hairE", value);
        }
    }
    public int hairSumD
    {
        get { return PlayerPrefs.GetInt("hairD"); }
        set
        {
            PlayerPrefs.SetInt("hairD", value);
        }
    }
    public int hairSumC
    {
        get { return PlayerPrefs.GetInt("hairC"); }
        set
        {
            PlayerPrefs.SetInt("hairC", value);
        }
    }
    public int hairSumB
    {
        get { return PlayerPrefs.GetInt("hairB"); }
        set
        {
            PlayerPrefs.SetInt("hairB", value);
        }
    }
    public int hairSumA
    {
        get { return PlayerPrefs.GetInt("hairA"); }
        set
        {
            PlayerPrefs.SetInt("hairA", value);
        }
    }
    public int hairSumAA
    {
        get { return PlayerPrefs.GetInt("hairAA"); }
        set
        {
            PlayerPrefs.SetInt("hairAA", value);
        }
    }
    public int hairSumS
    {
        get { return PlayerPrefs.GetInt("hairS"); }
        set
        {
            PlayerPrefs.SetInt("hairS", value);
        }
    }
    public int hairSumSS
    {
        get { return PlayerPrefs.GetInt("hairSS"); }
        set
        {
            PlayerPrefs.SetInt("hairSS", value);
        }
    }
    public int hairSumR
    {
        get { return PlayerPrefs.GetInt("hairR"); }
        set
        {
            PlayerPrefs.SetInt("hairR", value);
        }
    }
    public int hairSumRR
    {
        get { return PlayerPrefs.GetInt("hairRR"); }
        set
        {
            PlayerPrefs.SetInt("hairRR", value);
        }
    }
    public int hairSumL
    {
        get { return PlayerPrefs.GetInt("hairL"); }
        set
        {
            PlayerPrefs.SetInt("hairL", value);
        }
    }
    public int hairSumLL
    {
        get { return PlayerPrefs.GetInt("hairLL"); }
        set
        {
            PlayerPrefs.SetInt("hairLL", value);
        }
    }
    public int hairSumM
    {
        get { return PlayerPrefs.GetInt("hairM"); }
        set
        {
            PlayerPrefs.SetInt("hairM", value);
        }
    }
    /// <summary>
    /// Uses the key "hairMm" with a lower-case m, as ItemSumSet and HairSumGet do; all three must
    /// agree.
    /// </summary>
    public int hairSumMM
    {
        get { return PlayerPrefs.GetInt("hairMm"); }
        set
        {
            PlayerPrefs.SetInt("hairMm", value);
        }
    }
    public int hairSumU
    {
        get { return PlayerPrefs.GetInt("hairU"); }
        set
        {
            PlayerPrefs.SetInt("hairU", value);
        }
    }
    public int hairSumUU
    {
        get { return PlayerPrefs.GetInt("hairUU"); }
        set
        {
            PlayerPrefs.SetInt("hairUU", value);
        }
    }
    public int hairSumZ
    {
        get { return PlayerPrefs.GetInt("hairZ"); }
        set
        {
            PlayerPrefs.SetInt("hairZ", value);
        }
    }
    public int hairSumZZ
    {
        get { return PlayerPrefs.GetInt("hairZZ"); }
        set
        {
            PlayerPrefs.SetInt("hairZZ", value);
        }
    }
    public int hairSumO
    {
        get { return PlayerPrefs.GetInt("hairO"); }
        set
        {
            PlayerPrefs.SetInt("hairO", value);
        }
    }
    public int hairSumOO
    {
        get { return PlayerPrefs.GetInt("hairOO"); }
        set
        {
            PlayerPrefs.SetInt("hairOO", value);
        }
    }
    public int hairSumV
    {
        get { return PlayerPrefs.GetInt("hairV"); }
        set
        {
            PlayerPrefs.SetInt("hairV", value);
        }
    }
    public int hairSumVV
    {
        get { return PlayerPrefs.GetInt("hairVV"); }
        set
        {
            PlayerPrefs.SetInt("hairVV", value);
        }
    }
    public int hairSumX
    {
        get { return PlayerPrefs.GetInt("hairX"); }
        set
        {
            PlayerPrefs.SetInt("hairX", value);
        }
    }
    public int hairSumXX
    {
        get { return PlayerPrefs.GetInt("hairXX"); }
        set
        {
            PlayerPrefs.SetInt("hairXX", value);
        }
    }
    public int hairSumY
    {
        get { return PlayerPrefs.GetInt("hairY"); }
        set
        {
            PlayerPrefs.SetInt("hairY", value);
        }
    }
    public int hairSumYY
    {
        get { return PlayerPrefs.GetInt("hairYY"); }
        set
        {
            PlayerPrefs.SetInt("hairYY", value);
        }
    }
    public int hairSumW
    {
        get { return PlayerPrefs.GetInt("hairW"); }
        set
        {
            PlayerPrefs.SetInt("hairW", value);
        }
    }
    public int hairSumWW
    {
        get { return PlayerPrefs.GetInt("hairWW"); }
        set
        {
            PlayerPrefs.SetInt("hairWW", value);
        }
    }
    /// <summary>
    /// Costume counts, same pattern with keys that start with "costume".
    /// </summary>
    public int costumeSumE
    {
        get { return PlayerPrefs.GetInt("costumeE"); }
        set
        {
            PlayerPrefs.SetInt("costumeE", value);
        }
    }
    public int costumeSumD
    {
        get { return PlayerPrefs.GetInt("costumeD"); }
        set
        {
            PlayerPrefs.SetInt("costumeD", value);
        }
    }
    public int costumeSumC
    {
        get { return PlayerPrefs.GetInt("costumeC"); }
        set
        {
            PlayerPrefs.SetInt("costumeC", value);
        }
    }
    public int costumeSumB
    {
        get { return PlayerPrefs.GetInt("costumeB"); }
        set
        {
            PlayerPrefs.SetInt("costumeB", value);
        }
    }
    public int costumeSumA
    {
        get { return PlayerPrefs.GetInt("costumeA"); }
        set
        {
            PlayerPrefs.SetInt("costumeA", value);
        }
    }
    public int costumeSumAA
    {
        get { return PlayerPrefs.GetInt("costumeAA"); }
        set
        {
            PlayerPrefs.SetInt("costumeAA", value);
        }
    }
    public int costumeSumS
    {
        get { return PlayerPrefs.GetInt("costumeS"); }
        set
        {
            PlayerPrefs.SetInt("costumeS", value);
        }
    }
    public int costumeSumSS
    {
        get { return PlayerPrefs.GetInt("costumeSS"); }
        set
        {
            PlayerPrefs.SetInt("costumeSS", value);
        }
    }
    public int costumeSumR
    {
        get { return PlayerPrefs.GetInt("costumeR"); }
        set
        {
            PlayerPrefs.SetInt("costumeR", value);
        }
    }
    public int costumeSumRR
    {
        get { return PlayerPrefs.GetInt("costumeRR"); }
        set
        {
            PlayerPrefs.SetInt("costumeRR", value);
        }
    }
    public int costumeSumL
    {
        get { return PlayerPrefs.GetInt("costumeL"); }
        set
        {
            PlayerPrefs.SetInt("costumeL", value);
        }
    }
    public int costumeSumLL
    {
        get { return PlayerPrefs.GetInt("costumeLL"); }
        set
        {
            PlayerPrefs.SetInt("costumeLL", value);
        }
    }
    public int costumeSumM
    {
        get { return PlayerPrefs.GetInt("costumeM"); }
        set
        {
            PlayerPrefs.SetInt("costumeM", value);
        }
    }
    /// <summary>
    /// Uses the key "costumeMm", matching ItemSumSet and CostumeSumGet.
    /// </summary>
    public int costumeSumMM
    {
        get { return PlayerPrefs.GetInt("costumeMm"); }
        set
        {
            PlayerPrefs.SetInt("costumeMm", value);
        }
    }
    public int costumeSumU
    {
        get { return PlayerPrefs.GetInt("costumeU"); }
        set
        {
            PlayerPrefs.SetInt("costumeU", value);
        }
    }
    public int costumeSumUU
    {
        get { return PlayerPrefs.GetInt("costumeUU"); }
        set
        {
            PlayerPrefs.SetInt("costumeUU", value);
        }
    }
    public int costumeSumZ
    {
        get { return PlayerPrefs.GetInt("costumeZ"); }
        set
        {
            PlayerPrefs.SetInt("costumeZ", value);
        }
    }
    public int costumeSumZZ
    {
        get { return PlayerPrefs.GetInt("costumeZZ"); }
        set
        {
            PlayerPrefs.SetInt("costumeZZ", value);
        }
    }
    public int costumeSumO
    {
        get { return PlayerPrefs.GetInt("costumeO"); }
        set
        {
            PlayerPrefs.SetInt("costumeO", value);
        }
    }
    public int costumeSumOO
    {
        get { return PlayerPrefs.GetInt("costumeOO"); }
        set
        {
            PlayerPrefs.SetInt("costumeOO", value);
        }
    }
    public int costumeSumV
    {
        get { return PlayerPrefs.GetInt("costumeV"); }
        set
        {
            PlayerPrefs.SetInt("costumeV", value);
        }
    }
    public int costumeSumVV
    {
        get { return PlayerPrefs.GetInt("costumeVV"); }
        set
        {
            PlayerPrefs.SetInt("costumeVV", value);
        }
    }
    public int costumeSumX
    {
        get { return PlayerPrefs.GetInt("costumeX"); }
        set
        {
            PlayerPrefs.SetInt("costumeX", value);
        }
    }
    public int costumeSumXX
    {
        get { return PlayerPrefs.GetInt("costumeXX"); }
        set
        {
            PlayerPrefs.SetInt("costumeXX", value);
        }
    }
    public int costumeSumY
    {
        get { return PlayerPrefs.GetInt("costumeY"); }
        set
        {
            PlayerPrefs.SetInt("costumeY", value);
        }
    }
    public int costumeSumYY
    {
        get { return PlayerPrefs.GetInt("costumeYY"); }
        set
        {
            PlayerPrefs.SetInt("costumeYY", value);
        }
    }
    public int costumeSumW
    {
        get { return PlayerPrefs.GetInt("costumeW"); }
        set
        {
            PlayerPrefs.SetInt("costumeW", value);
        }
    }
    public int costumeSumWW
    {
        get { return PlayerPrefs.GetInt("costumeWW"); }
        set
        {
            PlayerPrefs.SetInt("costumeWW", value);
        }
    }
    /// <summary>
    /// Shose counts, same pattern with keys that start with "shose".
    /// </summary>
    public int shoseSumE
    {
        get { return PlayerPrefs.GetInt("shoseE"); }
        set
        {
            PlayerPrefs.SetInt("shoseE", value);
        }
    }
    public int shoseSumD
    {
        get { return PlayerPrefs.GetInt("shoseD"); }
        set
        {
            PlayerPrefs.SetInt("shoseD", value);
        }
    }
    public int shoseSumC
    {
        get { return PlayerPrefs.GetInt("shoseC"); }
        set
        {
            PlayerPrefs.SetInt("shoseC", value);
        }
    }
    public int shoseSumB
    {
        get { return PlayerPrefs.GetInt("shoseB"); }
        set
        {
            PlayerPrefs.SetInt("shoseB", value);
        }
    }
    public int shoseSumA
    {
        get { return PlayerPrefs.GetInt("shoseA"); }
        set
        {
            PlayerPrefs.SetInt("shoseA", value);
        }
    }
    public int shoseSumAA
    {
        get { return PlayerPrefs.GetInt("shoseAA"); }
        set
        {
            PlayerPrefs.SetInt("shoseAA", value);
        }
    }
    public int shoseSumS
    {
        get { return PlayerPrefs.GetInt("shoseS"); }
        set
        {
            PlayerPrefs.SetInt("shoseS", value);
        }
    }
    public int shoseSumSS
    {
        get { return PlayerPrefs.GetInt("shoseSS"); }
        set
        {
            PlayerPrefs.SetInt("shoseSS", value);
        }
    }
    public int shoseSumR
    {
        get { return PlayerPrefs.GetInt("shoseR"); }
        set
        {
            PlayerPrefs.SetInt("shoseR", value);
        }
    }
    public int shoseSumRR
    {
        get { return PlayerPrefs.GetInt("shoseRR"); }
        set
        {
            PlayerPrefs.SetInt("shoseRR", value);
        }
    }
    public int shoseSumL
    {
        get { return PlayerPrefs.GetInt("shoseL"); }
        set
        {
            PlayerPrefs.SetInt("shoseL", value);
        }
    }
    public int shoseSumLL
    {
        get { return PlayerPrefs.GetInt("shoseLL"); }
        set
        {
            PlayerPrefs.SetInt("shoseLL", value);
        }
    }
    public int shoseSumM
    {
        get { return PlayerPrefs.GetInt("shoseM"); }
        set
        {
            PlayerPrefs.SetInt("shoseM", value);
        }
    }
    /// <summary>
    /// Uses the key "shoseMm", matching ItemSumSet and ShoseSumGet.
    /// </summary>
    public int shoseSumMM
    {
        get { return PlayerPrefs.GetInt("shoseMm"); }
        set
        {
            PlayerPrefs.SetInt("shoseMm", value);
        }
    }
    public int shoseSumU
    {
        get { return PlayerPrefs.GetInt("shoseU"); }
        set
        {
            PlayerPrefs.SetInt("shoseU", value);
        }
    }
    public int shoseSumUU
    {
        get { return PlayerPrefs.GetInt("shoseUU"); }
        set
        {
            PlayerPrefs.SetInt("shoseUU", value);
        }
    }
    public int shoseSumZ
    {
        get { return PlayerPrefs.GetInt("shoseZ"); }
        set
        {
            PlayerPrefs.SetInt("shoseZ", value);
        }
    }
    public int shoseSumZZ
    {
        get { return PlayerPrefs.GetInt("shoseZZ"); }
        set
        {
            PlayerPrefs.SetInt("shoseZZ", value);
        }
    }
    public int shoseSumO
    {
        get { return PlayerPrefs.GetInt("shoseO"); }
        set
        {
            PlayerPrefs.SetInt("shoseO", value);
        }
    }
    public int shoseSumOO
    {
        get { return PlayerPrefs.GetInt("shoseOO"); }
        set
        {
            PlayerPrefs.SetInt("shoseOO", value);
        }
    }
    public int shoseSumV
    {
        get { return PlayerPrefs.GetInt("shoseV"); }
        set
        {
            PlayerPrefs.SetInt("shoseV", value);
        }
    }
    public int shoseSumVV
    {
        get { return PlayerPrefs.GetInt("shoseVV"); }
        set
        {
            PlayerPrefs.SetInt("shoseVV", value);
        }
    }
    public int shoseSumX
    {
        get { return PlayerPrefs.GetInt("shoseX"); }
        set
        {
            PlayerPrefs.SetInt("shoseX", value);
        }
    }
    public int shoseSumXX
    {
        get { return PlayerPrefs.GetInt("shoseXX"); }
        set
        {
            PlayerPrefs.SetInt("shoseXX", value);
        }
    }
    public int shoseSumY
    {
        get { return PlayerPrefs.GetInt("shoseY"); }
        set
        {
            PlayerPrefs.SetInt("shoseY", value);
        }
    }
    public int shoseSumYY
    {
        get { return PlayerPrefs.GetInt("shoseYY"); }
        set
        {
            PlayerPrefs.SetInt("shoseYY", value);
        }
    }
    public int shoseSumW
    {
        get { return PlayerPrefs.GetInt("shoseW"); }
        set
        {
            PlayerPrefs.SetInt("shoseW", value);
        }
    }
    public int shoseSumWW
    {
        get { return PlayerPrefs.GetInt("shoseWW"); }
        set
        {
            PlayerPrefs.SetInt("shoseWW", value);
        }
    }
    /// <summary>
    /// The relic count properties are numbered from 01, while their keys are numbered from 00:
    /// relicSum01 uses "relicSum00" and relicSum10 uses "relicSum09".
    /// </summary>
    public int relicSum01
    {
        get { return PlayerPrefs.GetInt("relicSum00"); }
        set
        {
            PlayerPrefs.SetInt("relicSum00", value);
        }
    }
    public int relicSum02
    {
        get { return PlayerPrefs.GetInt("relicSum01"); }
        set
        {
            PlayerPrefs.SetInt("relicSum01", value);
        }
    }
    public int relicSum03
    {
        get { return PlayerPrefs.GetInt("relicSum02"); }
        set
        {
            PlayerPrefs.SetInt("relicSum02", value);
        }
    }
    public int relicSum04
    {
        get { return PlayerPrefs.GetInt("relicSum03"); }
        set
        {
            PlayerPrefs.SetInt("relicSum03", value);
        }
    }
    public int relicSum05
    {
        get { return PlayerPrefs.GetInt("relicSum04"); }
        set
        {
            PlayerPrefs.SetInt("relicSum04", value);
        }
    }
    public int relicSum06
    {
        get { return PlayerPrefs.GetInt("relicSum05"); }
        set
        {
            PlayerPrefs.SetInt("relicSum05", value);
        }
    }
    public int relicSum07
    {
        get { return PlayerPrefs.GetInt("relicSum06"); }
        set
        {
            PlayerPrefs.SetInt("relicSum06", value);
        }
    }
    public int relicSum08
    {
        get { return PlayerPrefs.GetInt("relicSum07"); }
        set
        {
            PlayerPrefs.SetInt("relicSum07", value);
        }
    }
    public int relicSum09
    {
        get { return PlayerPrefs.GetInt("relicSum08"); }
        set
        {
            PlayerPrefs.SetInt("relicSum08", value);
        }
    }
    public int relicSum10
    {
        get { return PlayerPrefs.GetInt("relicSum09"); }
        set
        {
            PlayerPrefs.SetInt("relicSum09", value);
        }
    }
    /// <summary>
    /// relicLv01 to relicLv05 are the five relics the refine and panel code uses, stored under
    /// "relicLv00" to "relicLv04". These keys differ from "relicLv0" to "relicLv4", which
    /// RefineRelicBtn also writes; only the keys here are read back in this class.
    /// </summary>
    public int relicLv01
    {
        get { return PlayerPrefs.GetInt("relicLv00"); }
        set
        {
            PlayerPrefs.SetInt("relicLv00", value);
        }
    }
    public int relicLv02
    {
        get { return PlayerPrefs.GetInt("relicLv01"); }
        set
        {
            PlayerPrefs.SetInt("relicLv01", value);
        }
    }
    public int relicLv03
    {
        get { return PlayerPrefs.GetInt("relicLv02"); }
        set
        {
            PlayerPrefs.SetInt("relicLv02", value);
        }
    }
    public int relicLv04
    {
        get { return PlayerPrefs.GetInt("relicLv03"); }
        set
        {
            PlayerPrefs.SetInt("relicLv03", value);
        }
    }
    public int relicLv05
    {
        get { return PlayerPrefs.GetInt("relicLv04"); }
        set
        {
            PlayerPrefs.SetInt("relicLv04", value);
        }
    }
    public int relicLv06
    {
        get { return PlayerPrefs.GetInt("relicLv05"); }
        set
        {
            PlayerPrefs.SetInt("relicLv05", value);
        }
    }
    public int relicLv07
    {
        get { return PlayerPrefs.GetInt("relicLv06"); }
        set
        {
            PlayerPrefs.SetInt("relicLv06", value);
        }
    }
    public int relicLv08
    {
        get { return PlayerPrefs.GetInt("relicLv07"); }
        set
        {
            PlayerPrefs.SetInt("relicLv07", value);
        }
    }
    public int relicLv09
    {
        get { return PlayerPrefs.GetInt("relicLv08"); }
        set
        {
            PlayerPrefs.SetInt("relicLv08", value);
        }
    }
    public int relicLv10
    {
        get { return PlayerPrefs.GetInt("relicLv09"); }
        set
        {
            PlayerPrefs.SetInt("relicLv09", value);
        }
    }
}
