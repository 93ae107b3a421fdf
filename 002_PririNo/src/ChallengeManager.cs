/*
 * Declares a Unity component that only holds state for three challenge modes (a general one, a
 * dumbbell one and a Bj one): started and finished flags, rewards, counters, a fight gauge,
 * opponent stats and UI references. It has no methods, so every value is read or written by other
 * code.
 */
using UnityEngine;
using UnityEngine.UI;


public class ChallengeManager : MonoBehaviour
{
	/// <summary>
	/// Static, so a single reference is shared by every ChallengeManager and reachable without an
	/// instance; it stays null until something assigns it.
	/// </summary>
	public static ChallengeManager instance;
	private Sprite BtnWhite;
	private Sprite BtnYellow;
	public bool isChallenge;
	public bool isChallengeFinish;
	public bool isDumbbellChallenge;
	public bool isDumbbellChallengeFinish;
	public bool isBjChallenge;
	public bool isBjChallengeFinish;
	public int challengeCoolTimeMax;
	/// <summary>
	/// Private without SerializeField, so Unity does not serialize it and it starts at 0 unless
	/// other code sets it.
	/// </summary>
	private double challengeGoldReward;
	private double challengeExpReward;
	private double dumbbellChallengeGoldReward;
	private double dumbbellChallengeExpReward;
	public int maxDumbbellCount;
	public int currentDumbbellCount;
	public int bjChallengeGemReward;
	public GameObject TrainingObjs;
	public GameObject FightObjs;
	public GameObject FightInfos;
	public int currentOpponent;
	public double fightGage;
	public double maxFightGage;
	private int MinimumFightClickNum;
	public bool isGiveUp;
	/// <summary>
	/// Public fields of Unity types are serialized, so these arrays can be filled in the inspector.
	/// </summary>
	public Text[] TapBtnText;
	public GameObject[] TapBtnObj;
	public Image[] TapBtnImage;
	public Image[] BgImage;
	public Image[] OpponentImage;
	public Sprite[] OpponentSprite;
	public Text[] OpponentNameText;
	public Text[] GoldRewardText;
	public Text[] ExpRewardText;
	public Text[] BtnText;
	public GameObject[] LockFrame;
	public GameObject ChallengeResultPanel;
	public GameObject RewardBtn;
	public GameObject AdsRewardBtn;
	public GameObject OkBtn;
	public Text ChallengeResultText;
	public Text ChallengeRewradInfoText;
	public Text RewardBtnText;
	public Text AdsRewardBtnText;
	public Text OkBtnText;
	
	public int[] dumbbellChallengeLv;
	private int maxDumbbellChallengeLv;
	/// <summary>
	/// Holds time as a float, while the matching maximum below is an int.
	/// </summary>
	private float dumbbellChallengeRemainTime;
	private int dumbbellChallengeMaxTime;
	public int maxCount;
	public bool isDumbbellWin;
	public bool isDumbbellLose;

	public GameObject DumbbellChallengeTimeSliderObj;
	public Slider DumbbellChallengeTimeSlider;
	public Text DumbbellChallengeTimeSliderText;
	public Text DumbbellCountText;

	public bool isBjPanelOn;

	public double opponentPower;
	public double opponentCriticalPower;
	public double opponentCriticalProbability;
	private bool isLatestOpponent;
	private bool isResultOn;
	private float winPlayDelay;
	private float losePlayDelay;
	public int winNum;
	public int loseNum;
	private int currentFight;
	private int playerWin;
	private bool isPlayerWin;
	private int criticalNum;
	public double criticalPow;
	public double criticalTime;
	public double opponentPowerSum;
	public float opponentCriticalHeadPow;
	public int currentChallengeStage;
}
