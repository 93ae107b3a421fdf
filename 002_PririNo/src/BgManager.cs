/*
 * Swaps the sprites on the fight and dumbbell-challenge background renderers according to
 * LevelManager's current phase numbers. Update is empty, so the backgrounds change only when
 * BgUpdate is called.
 */
using UnityEngine;

public class BgManager : MonoBehaviour
{
    public static BgManager instance;
    public Sprite[] TrainingBgSprite;
    public Sprite[] FightBgSprite;
    public Sprite BjFightBgSprite;
    public Sprite DumbbellChallengeSprite;
    public Sprite[] RefrySprite;

    public GameObject[] DumbbellImage;
    public GameObject TrainingBgObj;
    public GameObject FightBgObj;
    public GameObject DumbbellChallengeBgObj;
    public SpriteRenderer TrainingBg;
    public SpriteRenderer FightBg;
    public SpriteRenderer DumbbellChallenge;
    public SpriteRenderer Refry;


    public GameObject Fight02BgTextObj;
    public GameObject BjGradeObj;
    public GameObject PlanetBgObj;

    public SpriteRenderer ChallengeBgTextImage;
    public SpriteRenderer Fight02BgTextImage;
    public SpriteRenderer BjGradeImage;
    public SpriteRenderer PlanetBgImage;

    public Sprite[] ChallengeBgTextSprite;
    public Sprite[] Fight02BgTextSprite;
    public Sprite[] BjGradeSprite;
    public Sprite[] PlanetBg;

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
    }

    public void BgUpdate()
    {
        // Assigns FightBgSprite[phaseNum] only when phaseNum is a valid index, and an out-of-range
        // phase leaves the current sprite in place.
        for (int i = 0; i < FightBgSprite.Length; i++)
        {
            if (i == LevelManager.instance.phaseNum)
                FightBg.sprite = FightBgSprite[i];
        }
        // This loop also runs over FightBgSprite's length, so the single challenge sprite is
        // assigned only when BjPhaseNum falls inside that range. It is the same sprite for every
        // phase.
        for (int i = 0; i < FightBgSprite.Length; i++)
        {
            if (i == LevelManager.instance.BjPhaseNum)
                DumbbellChallenge.sprite = DumbbellChallengeSprite;
        }
    }

    private void Update()
    {
        
    }

    
}
