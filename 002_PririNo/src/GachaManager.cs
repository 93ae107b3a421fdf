/*
 * Holds the Unity UI references and private counters for a gacha screen. These cover draw buttons,
 * texts and images, result panels named for 1, 11 and 55 draws, an ads button set, a level slider
 * and a probability panel. Every method body shown is empty, so calls from buttons or from Unity's
 * lifecycle change no state.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class GachaManager : MonoBehaviour
{
	/// <summary>
	/// Unity calls Awake before Start on the same component; both bodies here are empty.
	/// </summary>
	private void Awake()
	{
	}

	private void Start()
	{
	}

	public void UpdateGachaPanelText()
	{
	}

	private void GachaLvSumSetting()
	{
	}

	public void UpdateGachaLv()
	{
	}

	public void LvSliderOnOff()
	{
	}

	private void UpdateLvSlider()
	{
	}

	public void AdsGachaBtn(int adsKind)
	{
	}

	public void AdsGachaResult()
	{
	}

	/// <summary>
	/// Returns null rather than an enumerator, so a caller that steps through the result gets no
	/// sequence.
	/// </summary>
	private IEnumerator AdsCoolTime()
	{
		return null;
	}

	public void GachaHairBtn(int gachaNum)
	{
	}

	public void GachaCostumeBtn(int gachaNum)
	{
	}

	public void GachaShoseBtn(int gachaNum)
	{
	}

	public void GachaRelicBtn(int gachaNum)
	{
	}

	public void GachaFun(int gachaNum)
	{
	}

	public void GachaRelicFun(int gachaNum)
	{
	}

	private void IsGachaOpenFalse()
	{
	}

	public void GachaResultPanelOff()
	{
	}

	public void ReBtn(int gachaNum)
	{
	}

	public void GachaAutoBtn()
	{
	}

	private void UpdateBtnColorText()
	{
	}

	private void UpdateAutoGachaCheck()
	{
	}

	public void GachaProbabilityPanelOff()
	{
	}

	public void GachaProbabilityPanelOnOff(int num)
	{
	}

	/// <summary>
	/// Unity calls Update once per frame while the component is enabled; the empty body means no
	/// per-frame work runs.
	/// </summary>
	private void Update()
	{
	}

	/// <summary>
	/// Static, so one reference is shared by every GachaManager and read as GachaManager.instance;
	/// no shown code assigns it, so it stays null.
	/// </summary>
	public static GachaManager instance;

	public GameObject[] GachaAdsImageObj;

	public GameObject GachaProbabilityPanel;

	public Text GachaProbabilityInfoText01;

	public Text GachaProbabilityInfoText02;

	public Text GachaProbabilityPanelOffBtn;

	private int[] gachaLvSum;

	public GameObject LvSliderObj;

	public Text CurrentLvText;

	public Text NextLvText;

	public Slider LvSlider;

	public Text GachaProbabilityPanelTabBtnText;

	public GameObject Particle_Big;

	public GameObject Particle_Medium;

	public GameObject Particle_Small;

	public int gachaNumForParticle;

	public int gachaNumForRe;

	public bool isParticle;

	private Sprite OnImage;

	private Sprite OffImage;

	public Image Gacha1ReBtnImage;

	public Image Gacha11ReBtnImage;

	public Image Gacha55ReBtnImage;

	public GameObject GachaResultPanel;

	public GameObject Gacha1ResultPanel;

	public GameObject Gacha11ResultPanel;

	public GameObject Gacha55ResultPanel;

	/// <summary>
	/// Public arrays like these get their contents and lengths from the Unity Inspector; no shown
	/// code checks or indexes them.
	/// </summary>
	public Text[] GachaNameText;

	public Text[] GachaAdsInfoText;

	public Text[] Gacha1InfoText;

	public Text[] Gacha11InfoText;

	public Text[] Gacha55InfoText;

	public Text[] GachaAdsBtnText;

	public Text[] Gacha1BtnText;

	public Text[] Gacha11BtnText;

	public Text[] Gacha55BtnText;

	public Image[] GachaAdsBtnImage;

	public Image[] Gacha1BtnImage;

	public Image[] Gacha11BtnImage;

	public Image[] Gacha55BtnImage;

	public Image Gacha1BgImage;

	public Image Gacha1ResultImage;

	public Text Gacha1ResultGradeText;

	public GameObject Gacha1Particle;

	public Image[] Gacha11BgImage;

	public Image[] Gacha11ResultImage;

	public Text[] Gacha11ResultGradeText;

	public GameObject[] Gacha11Particle;

	public Image[] Gacha55BgImage;

	public Image[] Gacha55ResultImage;

	public Text[] Gacha55ResultGradeText;

	public GameObject[] Gacha55Particle;

	private int gachaCostBasic;

	private int gachaCost;

	private int relicCost;

	public int gachaKind;

	private int luckyKind;

	public bool isGachaOpen;

	public Text Gacha1OkBtnText;

	public Text Gacha11OkBtnText;

	public Text Gacha55OkBtnText;

	public Text Gacha1ReBtnText;

	public Text Gacha11ReBtnText;

	public Text Gacha55ReBtnText;

	public GameObject[] AutoGachaCheckImage;

	private bool isGachaAuto;

	public Text[] GachaAutoText;

	/// <summary>
	/// Stays zero unless set in the Inspector, since no shown code writes it.
	/// </summary>
	public int adsGachaMaxCoolTime;

	private int relicGachaLimit;

	/// <summary>
	/// Private arrays, counters and strings like these start as null or zero, as nothing shown
	/// initializes them.
	/// </summary>
	private string[] grade;

	private string gachaKindString;

	private int gachaLv;

	private int gachaSum;
}
