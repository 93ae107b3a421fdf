/*
 * Declares a Unity component holding per-dumbbell data in parallel arrays (hit points, gold and
 * experience rewards, weight labels) alongside matching sprites and UI texts, images and frames,
 * plus a static instance reference and two button sprites.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

public class DumbbellManager : MonoBehaviour
{
	private void Awake()
	{
	}

	private void Start()
	{
	}

	public void DumbbellSetting()
	{
	}

	private void DumbbellKgSetting()
	{
	}

	public void CurrentDumbbellUpdate()
	{
	}

	public void EquipDumbbellBtn(int num)
	{
	}

	public void UpdatePanel()
	{
	}

	public static DumbbellManager instance;

	private Sprite BtnWhite;

	private Sprite BtnYellow;

	/// <summary>
	/// These public arrays are hidden from the Inspector, so they cannot be edited in the scene.
	/// </summary>
	[HideInInspector]
	public double[] dumbbellMaxHp;

	[HideInInspector]
	public double[] dumbbellGoldReward;

	[HideInInspector]
	public double[] dumbbellExpReward;

	public string[] dumbbellKg;

	public int dumbbellLimit;

	public SpriteRenderer Dumbbell;

	public Sprite[] DumbbellImageSprite;

	public Sprite[] DumbbellSprite;

	public Text[] HpInfoText;

	public Text[] ExpInfoText;

	public Text[] GoldInfoText;

	public Text[] EquipBtnText;

	public Text[] LockText;

	public Image[] DumbbellImage;

	public Image[] EquipBtnImage;

	public GameObject[] DumbbellFrame;

	public GameObject[] LockFrame;
}
