/*
 * Stores game state as public auto-properties on a Unity component. This covers currencies, player
 * level, combat stats with their upgrade levels and costs, gacha and challenge counters,
 * remaining-time values and audio settings. Other scripts read and write these values through an
 * instance, which they can reach through the static dataCtrl field once something assigns it.
 * Every property starts at its type default (0, 0f, 0.0 or null), and nothing shown here loads or
 * saves them.
 */
using UnityEngine;

/// <summary>
/// Because this is a MonoBehaviour, instances come from AddComponent or scene loading rather than
/// new. Unity does not serialize auto-properties, so none of these values appear in the Inspector
/// or are stored with the scene.
/// </summary>
public class DataCtrl : MonoBehaviour
{
    /// <summary>
    /// Unity calls Awake once per instance when the component loads, before any Start call.
    /// </summary>
    private void Awake()
    {
    }

    /// <summary>
    /// Public and parameterless, so another script can call it, or a UnityEvent can be pointed at
    /// it in the Inspector.
    /// </summary>
    public void SystemLanguageSetting()
    {
    }

    public int Language { get; set; }

    /// <summary>
    /// A string property defaults to null, not an empty string, so callers that compare or measure
    /// it before it is assigned must allow for null.
    /// </summary>
    public string coupon { get; set; }

    public int userCode { get; set; }

    public int isGemTextSub { get; set; }

    public int packageItemLv { get; set; }

    public int packageItemBuff { get; set; }

    public int paySum { get; set; }

    /// <summary>
    /// Gold is a double, so amounts can go past int.MaxValue (2,147,483,647), unlike gem. Integers
    /// above 2^53 (9,007,199,254,740,992) are no longer exact, so adding 1 there can leave the
    /// value unchanged.
    /// </summary>
    public double gold { get; set; }

    public int gem { get; set; }

    public float goldModeCount { get; set; }

    public int playerLv { get; set; }

    public double currentExp { get; set; }

    public int currentDumbbell { get; set; }

    /// <summary>
    /// Counters such as this are plain ints. Adding past int.MaxValue in C#'s default unchecked
    /// context wraps to a negative number instead of throwing.
    /// </summary>
    public int playTime { get; set; }

    public float feverCount { get; set; }

    public int gachaSum { get; set; }

    public int hairGachaSum { get; set; }

    public int costumeGachaSum { get; set; }

    public int shoseGachaSum { get; set; }

    public int gachaRelicSum { get; set; }

    public int adsSum { get; set; }

    public int refineSum { get; set; }

    public int gachaLv { get; set; }

    public int hairGachaLv { get; set; }

    public int costumeGachaLv { get; set; }

    public int shoseGachaLv { get; set; }

    public int challengeLv { get; set; }

    public int challengeCoolTimeRemain { get; set; }

    public int dumbbellchallengeLv { get; set; }

    public int bjChallengeLv { get; set; }

    public int dumbbellchallengeCoolTimeRemain { get; set; }

    public int bjChallengeCoolTimeRemain { get; set; }

    public int dayCheck { get; set; }

    public int monthCheck { get; set; }

    public int rewardReceived { get; set; }

    public int adsRewardReceived { get; set; }

    public int dailyRewardGem { get; set; }

    public int attendanceDay { get; set; }

    /// <summary>
    /// BGMVolume is a float, while isBGM and isEfx are ints rather than bools, so any flag meaning
    /// comes from how callers compare them.
    /// </summary>
    public float BGMVolume { get; set; }

    public int isBGM { get; set; }

    public int isEfx { get; set; }

    /// <summary>
    /// Stat values mix types: power and the HP values are doubles, critical powers are floats, and
    /// probabilities are ints.
    /// </summary>
    public double playerPower { get; set; }

    public float playerCriticalPower { get; set; }

    public int playerCriticalProbability { get; set; }

    public double playerMaxHp { get; set; }

    public double playerCurrentHp { get; set; }

    public double playerRestoreHp { get; set; }

    public float playerSuperCriticalPower { get; set; }

    public int playerSuperCriticalProbability { get; set; }

    public float playerUltraCriticalPower { get; set; }

    public int playerUltraCriticalProbability { get; set; }

    /// <summary>
    /// Each Lv property here shares its stem with a stat above and a Cost property below, for
    /// example playerPower, playerPowerLv and playerPowerCost. The three are separate members, so
    /// no code here keeps them consistent.
    /// </summary>
    public int playerPowerLv { get; set; }

    public int playerCriticalPowerLv { get; set; }

    public int playerCriticalProbabilityLv { get; set; }

    public int playerMaxHpLv { get; set; }

    public int playerRestoreHpLv { get; set; }

    public int playerSuperCriticalPowerLv { get; set; }

    public int playerSuperCriticalProbabilityLv { get; set; }

    public int playerUltraCriticalPowerLv { get; set; }

    public int playerUltraCriticalProbabilityLv { get; set; }

    /// <summary>
    /// Costs are doubles, like gold, so that a cost can be compared with or subtracted from gold
    /// without an int conversion.
    /// </summary>
    public double playerPowerCost { get; set; }

    public double playerCriticalPowerCost { get; set; }

    public double playerCriticalProbabilityCost { get; set; }

    public double playerMaxHpCost { get; set; }

    public double playerRestoreHpCost { get; set; }

    public double playerSuperCriticalPowerCost { get; set; }

    public double playerSuperCriticalProbabilityCost { get; set; }

    public double playerUltraCriticalPowerCost { get; set; }

    public double playerUltraCriticalProbabilityCost { get; set; }

    /// <summary>
    /// These remaining-time values are ints with no unit stated here. Nothing in this class counts
    /// them down.
    /// </summary>
    public int adsRandomGemRemainTime { get; set; }

    public int adsAutoTouchRemainTime { get; set; }

    public int adsX2BuffRemainTime { get; set; }

    public int adsX2GoldRemainTime { get; set; }

    public int adsGachaHairRemainTime { get; set; }

    public int adsGachaCostumeRemainTime { get; set; }

    public int adsGachaShoseRemainTime { get; set; }

    public int adsGachaRelicRemainTime { get; set; }
    
    public int achieveLv { get; set; }

    public int achieveChallengeLv { get; set; }

    public int achievePlayTime { get; set; }

    public int achieveGachaSum { get; set; }

    public int achieveAdsSum { get; set; }

    public int achieveRefineSum { get; set; }

    /// <summary>
    /// These sixty numbered values are separate properties, not an array, so code cannot loop over
    /// them by index. Reaching level n needs a switch or reflection on the name built from n, with
    /// two digits, as in dumbbellChallengeLv07.
    /// </summary>
    public int dumbbellChallengeLv01 { get; set; }

    public int dumbbellChallengeLv02 { get; set; }

    public int dumbbellChallengeLv03 { get; set; }

    public int dumbbellChallengeLv04 { get; set; }

    public int dumbbellChallengeLv05 { get; set; }

    public int dumbbellChallengeLv06 { get; set; }

    public int dumbbellChallengeLv07 { get; set; }

    public int dumbbellChallengeLv08 { get; set; }

    public int dumbbellChallengeLv09 { get; set; }

    public int dumbbellChallengeLv10 { get; set; }

    public int dumbbellChallengeLv11 { get; set; }

    public int dumbbellChallengeLv12 { get; set; }

    public int dumbbellChallengeLv13 { get; set; }

    public int dumbbellChallengeLv14 { get; set; }

    public int dumbbellChallengeLv15 { get; set; }

    public int dumbbellChallengeLv16 { get; set; }

    public int dumbbellChallengeLv17 { get; set; }

    public int dumbbellChallengeLv18 { get; set; }

    public int dumbbellChallengeLv19 { get; set; }

    public int dumbbellChallengeLv20 { get; set; }

    public int dumbbellChallengeLv21 { get; set; }

    public int dumbbellChallengeLv22 { get; set; }

    public int dumbbellChallengeLv23 { get; set; }

    public int dumbbellChallengeLv24 { get; set; }

    public int dumbbellChallengeLv25 { get; set; }

    public int dumbbellChallengeLv26 { get; set; }

    public int dumbbellChallengeLv27 { get; set; }

    public int dumbbellChallengeLv28 { get; set; }

    public int dumbbellChallengeLv29 { get; set; }

    public int dumbbellChallengeLv30 { get; set; }

    public int dumbbellChallengeLv31 { get; set; }

    public int dumbbellChallengeLv32 { get; set; }

    public int dumbbellChallengeLv33 { get; set; }

    public int dumbbellChallengeLv34 { get; set; }

    public int dumbbellChallengeLv35 { get; set; }

    public int dumbbellChallengeLv36 { get; set; }

    public int dumbbellChallengeLv37 { get; set; }

    public int dumbbellChallengeLv38 { get; set; }

    public int dumbbellChallengeLv39 { get; set; }

    public int dumbbellChallengeLv40 { get; set; }

    public int dumbbellChallengeLv41 { get; set; }

    public int dumbbellChallengeLv42 { get; set; }

    public int dumbbellChallengeLv43 { get; set; }

    public int dumbbellChallengeLv44 { get; set; }

    public int dumbbellChallengeLv45 { get; set; }

    public int dumbbellChallengeLv46 { get; set; }

    public int dumbbellChallengeLv47 { get; set; }

    public int dumbbellChallengeLv48 { get; set; }

    public int dumbbellChallengeLv49 { get; set; }

    public int dumbbellChallengeLv50 { get; set; }

    public int dumbbellChallengeLv51 { get; set; }

    public int dumbbellChallengeLv52 { get; set; }

    public int dumbbellChallengeLv53 { get; set; }

    public int dumbbellChallengeLv54 { get; set; }

    public int dumbbellChallengeLv55 { get; set; }

    public int dumbbellChallengeLv56 { get; set; }

    public int dumbbellChallengeLv57 { get; set; }

    public int dumbbellChallengeLv58 { get; set; }

    public int dumbbellChallengeLv59 { get; set; }

    public int dumbbellChallengeLv60 { get; set; }

    /// <summary>
    /// The static field is shared by every instance and stays null until some code assigns it.
    /// Unity does not serialize static fields, so the field cannot be set in the Inspector.
    /// </summary>
    public static DataCtrl dataCtrl;
}
