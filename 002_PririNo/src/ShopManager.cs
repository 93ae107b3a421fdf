/*
 * Holds the shop's UI references and purchase amounts, and plays the result-screen firework
 * sequence as a coroutine. Awake publishes the component through the static instance field.
 * fireworkRoutine takes the player's Animator and fires its Firework trigger with a reward sound
 * every half second, for up to five shots, while the Animator's SFB integer stays 5. Because it
 * returns an IEnumerator, it has to be run with StartCoroutine.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopManager : MonoBehaviour
{
	private void Awake()
	{
		// This is set in Awake, which Unity runs before any Start, so other scripts can reach the
		// shop through instance from their Start.
		instance = this;
	}

	private void Start()
	{
	}

	public void PurchasePackageItem()
	{
	}

	public void PurchaseGem100()
	{
	}

	public void PurchaseGem500()
	{
	}

	public void PurchaseGem1000()
	{
	}

	public void PurchaseGem5000()
	{
	}

	public void PurchaseGem10000()
	{
	}

	public void PurchaseGold(int kind)
	{
	}

	public void PurchaseFailed()
	{
	}

	public void UpdateShopPanelText()
	{
	}

	private void Update()
	{
	}

	/// <summary>
	/// 결과 화면 폭죽: 결과 팔(SFB 5)이 떠 있는 동안 0.5초마다 한 발씩, 최대 5발.
	/// </summary>
	public System.Collections.IEnumerator fireworkRoutine()
	{
		// The Animator is looked up once per run on the object that PlayerAnimController.instance
		// belongs to.
		Animator resultArm = PlayerAnimController.instance.GetComponent<Animator>();
		// SFB is checked before every shot, so the loop stops as soon as it leaves 5. For example,
		// if it changes during the wait after the second shot, the check at i = 2 fails and no
		// third shot fires.
		for (int i = 0; i < 5 && resultArm.GetInteger("SFB") == 5; i++)
		{
			resultArm.SetTrigger("Firework");
			AudioManager.instance.PlayRewardEfx(AudioManager.instance.ChallengeSuccess);
			// The wait follows every shot, including the last, so five shots land at 0, 0.5, 1,
			// 1.5 and 2 seconds.
			yield return YieldInstructionCache.WaitForSeconds(0.5f);
		}
	}

	public static ShopManager instance;

	public Image[] GemToGoldBtnImage;

	public Image PackageBtnImage;

	private Sprite OnImage;

	private Sprite OffImage;

	private Sprite WhiteImage;

	private Sprite GreenImage;

	public Text[] ItemInfoText;

	public Text[] PurchaseBtnText;

	public Text RefundWarningText;

	[HideInInspector]
	public int purchasedGem;

	[HideInInspector]
	public double purchasedGold;

	[HideInInspector]
	public double purchasedGold100;

	[HideInInspector]
	public double purchasedGold500;

	[HideInInspector]
	public double purchasedGold1000;

	[HideInInspector]
	public int purchaseGold100Pow;

	[HideInInspector]
	public int purchaseGold500Pow;

	[HideInInspector]
	public int purchaseGold1000Pow;

	public Image PackageImage;

	public Sprite[] PackageSprite;

	private int gemCost;
}
