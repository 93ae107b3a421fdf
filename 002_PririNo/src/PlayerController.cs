/*
 * Drives the player's arm, hand and head sprites each frame according to
 * GameManager.instance.currentPhase, and spawns Exp and Gold reward objects that travel toward
 * destination transforms. Awake scales and places the player transform, records its training
 * position, registers the static instance, loads level and training track from PlayerPrefs and
 * then moves the reward spawn point. It reads GameManager.instance as it runs, so that instance
 * must already be set. Update is gated on GameManager's isGameStart and winCountUp and on this
 * class's isExhausted flag. In the fight branch, the local y of PlayerArm and OppoenentArm is
 * compared with start, win and lose heights to set gauges, clamp the arm, pick hand sprites and
 * call GameWin or GameLose.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class PlayerController : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake from this component, so other scripts reach the controller through
    /// PlayerController.instance.
    /// </summary>
    public static PlayerController instance;

    public GameObject Exp;
    public GameObject Gold;
    public GameObject Gem;
    public Transform SpawnPos;
    public Transform ParentsPos;
    /// <summary>
    /// ExpRewardSpawn always targets element 1, so the array needs at least two entries;
    /// GoldRewardSpawn picks any element at random.
    /// </summary>
    public Transform[] DestiPos;

    public GameObject SpawnRewardHandPos;
    public GameObject ArmsObj;

    public GameObject TraingArmIK;

    public GameObject OpponentArmIK;

    private float startPosY;
    /// <summary>
    /// Local y heights on PlayerArm and OppoenentArm that UpdateFightArmLength and
    /// UpdateFightHandSprite compare against.
    /// </summary>
    [SerializeField] private float winPosY;
    [SerializeField] private float losePosY;
    private float opponentArmStartPosY;
    private float opponentArmLosePosY;

    private float trainingStartPosY;
    private float trainingEndPosY;
    private float trainingTotalLength;

    public double totalWinLength;
    public double totalLoseLength;
    public double winGageValue;
    public double loseGageValue;

    public double totalOpponentArmLength;
    public double opponentArmGageValue;

    public double startArmScale;
    public double endArmScale;

    public double armScaleValue;

    public SpriteRenderer Hand;
    public SpriteRenderer HandColor;

    public Sprite[] HandSprite;
    public Sprite[] HandColorSprite;

    public Anima2D.SpriteMeshAnimation ResultPlayerArm;
    public Anima2D.SpriteMeshAnimation ResultPlayerHand;

    public Anima2D.SpriteMeshAnimation FightPlayerArm;

    public Anima2D.SpriteMeshAnimation PlayerHead;
    public Anima2D.SpriteMeshAnimation PlayerLeftHand;

    public Anima2D.SpriteMeshAnimation ResultOpponentArm;
    public Anima2D.SpriteMeshAnimation ResultOpponentHand;

    public Anima2D.SpriteMeshAnimation FightOpponentArm;

    public Anima2D.SpriteMeshAnimation OpponentHead;

    public Transform PlayerArm;
    public Transform OppoenentArm;

    public double currentTrainingGage;
    public double maxTrainingGage;

    public double trainingDestiGage;
    public double fightDestiGage;

    public bool isTrainingReset;
    public float trainingResetSpeed;

    public float dumbbellLiftUpInitSpeed;
    public float dumbbellLiftUpSpeed;
    public float dumbbellLiftUpMaxSpeedLimit;

    public Transform PlayerTrasform;
    private Vector3 TrainingPos;
    private Vector3 FightPos;

    public bool isExhausted;

    public Animator PlayerAnim;
    public Animator OpponentAnim;



    public Animator DumbbellCountText;

    private bool isShivering;

    private int spritePow;


    void Awake()
    {
        PlayerTrasform.localScale = new Vector3(0.8f, 0.8f, 1);
        PlayerTrasform.localPosition = new Vector3(0, 10, 10);

        TrainingPos = PlayerTrasform.position;
        FightPos = new Vector3(0, -3.5f, 1);
        instance = this.GetComponent<PlayerController>();

        // The nested checks mean only phase 3 starts the DumbbellCount animation state; every
        // other phase skips it.
        if (GameManager.instance.currentPhase != 2)
        {
            if (GameManager.instance.currentPhase == 3)
            {
                PlayerAnim.Play("DumbbellCount");
            }
        }

        // PlayerPrefs.GetInt returns 0 for a missing key, so a first launch starts at level 0 and
        // training track 0.
        GameManager.instance.currentPlayerLv = PlayerPrefs.GetInt("PlayerLv");
        GameManager.instance.currentTraingTrack = PlayerPrefs.GetInt("ExpPlayTime");

        GameManager.instance.UpdateExpGold();

        // Runs after the phase is known, because the spawn point it sets depends on currentPhase.
        UpdateSpawnRewardHandPos();

       
    }





    private void Start()
    {
        
    }

    /// <summary>
    /// Puts the player back at the world position and 0.8 scale captured in Awake.
    /// </summary>
    public void PlayerPosScaleSetting()
    {
       
        PlayerTrasform.position = TrainingPos;
        PlayerTrasform.localScale = new Vector3(0.8f, 0.8f, 1);
    }

    void UpdateTraingArmPos()
    {

        // Training reads the local y of the arm, as the fight update does.
        currentTrainingGage = PlayerArm.transform.localPosition.y - startPosY;
        // The span between the training start and end heights, for example start 1 and end 4 give
        // 3.
        maxTrainingGage = trainingEndPosY - trainingStartPosY;
    }

    void GetTrainingReward()
    {
        GameManager.instance.UpdateExpGold();
    }

    void ExpRewardSpawn()
    {
        // SetParent keeps the world position by default, so the local position passed to the
        // coroutine is where the object visibly appeared.
        GameObject expReward = Instantiate(Exp, SpawnPos.position, Quaternion.identity);

        expReward.transform.SetParent(ParentsPos);

        // The object moves from its spawn point toward DestiPos[1]'s local position and scale,
        // with 0.8f as the last argument.
        StartCoroutine(FillUpDestination(expReward, expReward.transform.localPosition
                       , DestiPos[1].localPosition, DestiPos[1].localScale, 0.8f));
        
    }

    public void GoldRewardSpawn()
    {
        GameObject goldReward = Instantiate(Gold, SpawnPos.position, Quaternion.identity);

        goldReward.transform.SetParent(ParentsPos);
        // Builds the indices 0 to n-1 and shuffles them, so num[0] is a random destination; with
        // three destinations, [0,1,2] shuffled to [2,0,1] sends the gold to DestiPos[2]. The
        // target scale always comes from DestiPos[0].
        int[] num = new int[DestiPos.Length];
        for (int i = 0; i < DestiPos.Length; i++)
        {
            num[i] = i;
        }
        num = Algorithms.FisherYates(num);
        StartCoroutine(FillUpDestination(goldReward, goldReward.transform.localPosition
                       , DestiPos[num[0]].localPosition, DestiPos[0].localScale, 0.5f));
    }

    void UpdateSpawnRewardHandPos()
    {
        // Phase 1 copies the hand marker's position into SpawnPos. Phase 2 first moves the marker
        // to local (0, 2.72, 0) and then copies it. Any other phase leaves SpawnPos where it was.
        if(GameManager.instance.currentPhase<2)
        {
            if (GameManager.instance.currentPhase == 1)
            {
                SpawnPos.position = SpawnRewardHandPos.transform.position;
            }
        }
        else
        {
            if (GameManager.instance.currentPhase == 2)
            {
                SpawnRewardHandPos.transform.localPosition = new Vector3(0, 2.72f, 0);
                SpawnPos.position = SpawnRewardHandPos.transform.position;
            }
        }                
    }


    /// <summary>
    /// Clearing isExhausted lets Update resume its gauge and speed updates. The trigger returns the
    /// animator to the normal lift.
    /// </summary>
    void IsExhaustedFalse()
    {
        isExhausted = false;
        PlayerAnim.SetTrigger("DumbbellLiftNormal");
        
    }

    void UpdateFightArmPos()
    {
        currentTrainingGage = PlayerArm.transform.localPosition.y - startPosY;
        maxTrainingGage = trainingEndPosY - trainingStartPosY;

        // How far the opponent arm has risen above its own start height.
        fightDestiGage = OppoenentArm.transform.localPosition.y - opponentArmStartPosY;
      
    }

    /// <summary>
    /// Shifts the arm sideways by up to 0.05 for 0.02 seconds, then writes back the saved vector.
    /// This discards any move other code made to the arm during the wait.
    /// </summary>
    public IEnumerator ArmShivering()
    {
        isShivering = true;
        Vector3 original = PlayerArm.transform.localPosition;
        PlayerArm.transform.localPosition = new Vector3(original.x + (Random.Range(-0.05f, 0.05f)), original.y, original.z);
        yield return new WaitForSeconds(0.02f);
        PlayerArm.transform.localPosition = original;
        isShivering = false;
    }

    void UpdateFightArmLength()
    {
        // While the opponent arm is at or below its lose height and the player arm's x is strictly
        // between -1 and 1, the player arm's y is held between startPosY and winPosY. Outside that
        // x range, the result is decided instead.
        if (OppoenentArm.transform.localPosition.y <= opponentArmLosePosY)
        {
            float localPosX = PlayerArm.transform.localPosition.x;
            float localPosY = PlayerArm.transform.localPosition.y;

            if (localPosX < 1 && localPosX > -1)
            {
                if (localPosY > winPosY)
                {
                    // Clamping also forces z to 1.
                    PlayerArm.transform.localPosition = new Vector3(localPosX, winPosY, 1);
                }
                else
                {
                    if (localPosY < startPosY)
                    {
                        PlayerArm.transform.localPosition = new Vector3(localPosX, startPosY, 1);
                    }
                }
            }
            else
            {               
                // These are exact float equalities, so a y near winPosY or losePosY but not equal
                // to it triggers neither call.
                if(localPosY == winPosY)
                {
                    GameManager.instance.GameWin();
                }
                else if (localPosY == losePosY)
                {
                    GameManager.instance.GameLose();
                }

                return;
            }
        }
        else
        {
            // Otherwise the opponent arm is snapped to x 0, winPosY, z 0 once it reaches winPosY,
            // and GameWin is called.
            if (OppoenentArm.transform.localPosition.y >= winPosY)
            {
                OppoenentArm.transform.localPosition = new Vector3(0, winPosY, 0);
                GameManager.instance.GameWin();
            }
        }
    }

    void UpdateFightHandSprite()
    {
        // The arm height as a percentage of the start-to-win span. With startPosY 0, winPosY 4 and
        // the arm at y 3, the result is 75. That is not above 75, so sprite 1 is chosen. A
        // percentage of 0 or less keeps the current sprite.
        float armPercent = (PlayerArm.transform.localPosition.y - startPosY) * 100 / (winPosY - startPosY);

        if (armPercent > 75)
        {
            Hand.sprite = HandSprite[0];
            HandColor.sprite = HandColorSprite[0];
        }
        else
        {
            if (armPercent > 50)
            {
                Hand.sprite = HandSprite[1];
                HandColor.sprite = HandColorSprite[1];
            }
            else
            {
                if (armPercent > 25)
                {
                    Hand.sprite = HandSprite[2];
                    HandColor.sprite = HandColorSprite[2];
                }
                else
                {
                    if (armPercent > 0)
                    {
                        Hand.sprite = HandSprite[3];
                        HandColor.sprite = HandColorSprite[3];
                    }
                }
            }
        }
    }

    void UpdatePlayerHead()
    {
        // Writes spriteIndex only when it differs from the animator's CurrentSprite integer,
        // copying that animated value onto the head mesh.
        if (PlayerHead.spriteIndex != PlayerAnim.GetInteger("CurrentSprite"))
        {
            PlayerHead.spriteIndex = PlayerAnim.GetInteger("CurrentSprite");
        }
    }

    void UpdateOpponentHead()
    {
        if (OpponentHead.spriteIndex != OpponentAnim.GetInteger("CurrentSprite"))
        {
            OpponentHead.spriteIndex = OpponentAnim.GetInteger("CurrentSprite");
        }
    }

    private void Update()
    {
        if (GameManager.instance.isGameStart)
        {
            // Phase 1 updates the training gauges. Phases below 1 run the fight gauge, clamp and
            // hand-sprite steps in that order. Phase 2 updates the dumbbell lift speed. Phase 3
            // syncs both heads.
            if (GameManager.instance.currentPhase < 2)
            {
                if (!isExhausted)
                {
                    if (!GameManager.instance.winCountUp)
                    {
                        if (GameManager.instance.currentPhase == 1)
                        {
                            UpdateTraingArmPos();
                        }
                        else
                        {
                            UpdateFightArmPos();
                            UpdateFightArmLength();
                            UpdateFightHandSprite();
                        }
                    }
                }
            }
            else
            {
                if (GameManager.instance.currentPhase == 2)
                {
                    if (GameManager.instance.isGameStart)
                    {
                        if (!isExhausted)
                        {
                            if (!GameManager.instance.winCountUp)
                            {
                                UpdateDumbbellLiftUpSpeed();

                            }
                        }
                    }
                    else
                    {
                        GameManager.instance.dumbbellLiftUpSpeed = 0;
                    }

                }
                // Head syncing in phase 3 ignores isExhausted and winCountUp.
                if (GameManager.instance.currentPhase == 3)
                {
                    UpdatePlayerHead();
                    UpdateOpponentHead();

                }
            }
        }        
    }

}
