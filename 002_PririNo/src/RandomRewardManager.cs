/*
 * Holds the scene references for a random reward popup: its object and panel, the info and button
 * texts, an image that can show a gold or gem sprite, the spawn timing values, and the gold and
 * gem reward amounts.
 */
using UnityEngine;
using UnityEngine.UI;

public class RandomRewardManager : MonoBehaviour
{
	private void Awake()
	{
	}

	private void Start()
	{
	}

	public void RandomRewardPanelOnOff()
	{
	}

	private void RandomRewardOepn()
	{
	}

	public void GetRandomReward(int adsKind)
	{
	}

	public void Result(int pow)
	{
	}

	public static RandomRewardManager instance;

	public GameObject RandomRewardObj;

	public GameObject RandomRewardPanel;

	public Text RandomRewardInfoText;

	public Text OkBtnText;

	public Text AdsBtnText;

	public int randomRewardSpawnTime;

	public int maxTime;

	public Image RandomRewardImage;

	public Sprite Gold;

	public Sprite Gem;

	private int kind;

	/// <summary>
	/// Gold is stored as a double and gems as an int, so the gold reward can grow past the int
	/// range.
	/// </summary>
	public double randomGoldReward;

	public int randomGemReward;
}
