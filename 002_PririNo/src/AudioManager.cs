using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public static AudioManager instance;
    public AudioSource EfxSound;
    public AudioSource BGMSource;
    public AudioSource RewardSource;
    public AudioSource ExpGemRewardSource;
    public AudioSource PanelSource;
    public AudioSource MessageSource;

    public AudioSource GachaEfxSource;
    public AudioSource clickSFXSource;     //화면 터치 효과음

    public bool isBGM = true;              //배경음 켜짐 여부
    public float trackVolume               //배경음 볼륨 (BGMSource에 바로 적용)
    {
        get { return BGMSource.volume; }
        set { BGMSource.volume = value; }
    }

    public AudioClip TitleBGM;
    public AudioClip MainBGM;
    public AudioClip FightChallengeBGM;
    public AudioClip DumbbellChallengeBGM;
    public AudioClip FeverBGM;
    public AudioClip GoldModeBGM;


    public AudioClip PanelOnEfx;
    public AudioClip SelectEfx;
    public AudioClip UpgradeEfx;
    public AudioClip BtnNo01Efx;
    public AudioClip BuffApply;
    public AudioClip PurchaseItem;
    public AudioClip PurchaseGold;

    public AudioClip Coin01Efx;
    public AudioClip ExpEfx;

    public AudioClip RefineSuccess;
    public AudioClip RefineFail;

    public AudioClip GachaRoll;
    public AudioClip GachaResult;
    public AudioClip CheckBox;
    public AudioClip TurnOff;
    public AudioClip Message;

    public AudioClip LevelUp;

    public AudioClip ChallengeSuccess;
    public AudioClip ChallengeFail;
    public AudioClip GiveUp;

    void Awake()
    {
        instance = this;
    }
    void Start()
    {

    }
    /// <summary>
    /// Stops the current track first, so the new clip always starts from the beginning, even when
    /// it is the same clip.
    /// </summary>
    public void PlayMusic(AudioClip clip)
    {
        BGMSource.Stop();
        BGMSource.clip = clip;
        BGMSource.Play();
    }
    /// <summary>
    /// Each kind of effect has its own AudioSource, so volume or muting can be set per channel, and
    /// PlayOneShot lets sounds on one channel overlap rather than cut each other off.
    /// </summary>
    public void PlayEfx(AudioClip clip)   //선택 효과음
    {
        this.EfxSound.PlayOneShot(clip);        //EfxSound에서 clip이라는 음악을 틀어준다

    }
    public void PanelEfx(AudioClip clip)   //판넬 효과음
    {
        this.PanelSource.PlayOneShot(clip);        //PanelSource에서 clip이라는 음악을 틀어준다

    }

    public void PlayMessageEfx(AudioClip clip)   //메시지 오픈시 효과음
    {
        this.MessageSource.PlayOneShot(clip);        //MessageSource에서 clip이라는 음악을 틀어준다

    }
    /// <summary>
    /// Achievement rewards play through this channel, separate from the experience and gem reward
    /// channel.
    /// </summary>
    public void PlayRewardEfx(AudioClip clip)   //골드 보상 효과음
    {
        this.RewardSource.PlayOneShot(clip);        //RewardSource에서 clip이라는 음악을 틀어준다

    }
    public void ExpGemRewardEfx(AudioClip clip)   //경험치 보상 효과음
    {
        this.ExpGemRewardSource.PlayOneShot(clip);        //ExpGemRewardSource에서 clip이라는 음악을 틀어준다

    }

    /// <summary>
    /// Gacha sounds use their own source, so long roll sounds do not share a channel with button
    /// effects.
    /// </summary>
    public void PlayGachaEfx(AudioClip clip)    //가챠 효과음
    {
        this.GachaEfxSource.PlayOneShot(clip);        //GachaEfxSource에서 clip이라는 음악을 틀어준다

    }

    public void PlayBtnSound()   //버튼 효과음
    {
        PlayEfx(SelectEfx);
    }
    public void PlayComSound()   //합성 효과음
    {
        PlayEfx(UpgradeEfx);
    }
    public void PlayTabSound()   //탭 전환 효과음
    {
        PlayEfx(BtnNo01Efx);
    }

    /// <summary>
    /// 옵션의 사운드 설정(BGMSound 0~10, EfxSound 0이면 끔)을 소스에 반영하고 언어와 함께 저장한다.
    /// </summary>
    public void OptionsVolumeSave()
    {
        trackVolume = DataManager.instance.data.BGMSound / 10.0f;
        isBGM = DataManager.instance.data.BGMSound != 0;
        foreach (AudioSource efx in new AudioSource[] { EfxSound, RewardSource, ExpGemRewardSource, PanelSource, MessageSource, GachaEfxSource, clickSFXSource })
        {
            efx.mute = DataManager.instance.data.EfxSound == 0;
        }
        PlayerPrefs.SetInt("BGMSound", DataManager.instance.data.BGMSound);
        PlayerPrefs.SetInt("EfxSound", DataManager.instance.data.EfxSound);
        PlayerPrefs.SetInt("Language", DataManager.instance.data.Language);
        PlayerPrefs.Save();
    }
}
