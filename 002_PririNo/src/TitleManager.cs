/*
 * Holds the title screen's references: the title, touch, version and warning texts, and a title
 * image. It also keeps three language-suffixed title text sprites, two title images, separate
 * music and effect AudioSources, and the title BGM and start effect clips.
 */
using UnityEngine;
using UnityEngine.UI;

public class TitleManager : MonoBehaviour
{
	private void Awake()
	{
	}

	private void Start()
	{
	}

	public void UpdateText()
	{
	}

	public void PlayMusic(AudioClip clip)
	{
	}

	public void PlayEfx(AudioClip clip)
	{
	}

	public void ScreenClick()
	{
	}

	private void InvokeStart()
	{
	}

	/// <summary>
	/// A static handle that lets other scripts reach the title manager.
	/// </summary>
	public static TitleManager instance;

	public Text TitleText;

	public Text TouchText;

	public Text VersionText;

	public Text WarningText;

	public GameObject TitleTextImage;

	public Image TitleImage;

	public Sprite TitleText_KR;

	public Sprite TitleText_EN;

	public Sprite TitleText_JP;

	public Sprite TitleImage01;

	public Sprite TitleImage02;

	public AudioSource AudioMusic;

	public AudioSource AudioEfx;

	public AudioClip TitleBGM;

	public AudioClip StartEfx;
}
