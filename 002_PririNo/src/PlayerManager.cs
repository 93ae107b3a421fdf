/*
 * Holds player stat fields and derived sums, and enables body and opponent sprites from
 * GameManager's level and stage. Start registers the static instance and begins a coroutine that
 * adds part of restoreHpNextLvSum to the saved "PlayerHp" value every 20 seconds. AbilitySumUpdate
 * fills the reward and next-level sums from Database rows indexed by
 * GameManager.instance.currentPlayerLv.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerManager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start rather than Awake.
    /// </summary>
    public static PlayerManager instance;

    public double destiExp;
    public double destiExp02;
    public double challengeExp;
    public double challengeGold;
    public int playerMaxLv;

    public Anima2D.SpriteMeshAnimation HairSprite;
    public Anima2D.SpriteMeshAnimation[] BodySptire;

    public Anima2D.SpriteMeshAnimation[] OpponentSprite;

    public SpriteRenderer OpponentSkinImage;

    public double playerPowerSum;
    public double playerMaxHpSum;
    public double playerRestoreHpSum;
    public double playerLvBuff;
    public double goldRewardSum;
    public double expRewardSum;
    public double goldBuffSum;
    public double expBuffSum;

    public double powerNextLvSum;
    public double hpNextLvSum;
    public double restoreHpNextLvSum;

    public double feverBuffSum;
    public double gemToGoldPow;

    public double criticalAddedPowerSum;

    // 인게임 캐릭터 상태값 (GameManager.ResetGame 에서 초기화)
    public PlayerData playerData;
    public double gem;
    public double Atk;
    public double lvUpExp;
    public int Lv;
    public double Exp;
    public double Hp;
    public double maxHp;
    public double hpRegen;
    public double mag;
    public double cri;
    public int level;
    public double attackSpeed;
    public int playTime;    // 플레이 시간(초)

    void Awake()
    {
        
    }

    void Start()
    {
        PlayerManager.instance = this.GetComponent<PlayerManager>();
        StartCoroutine(PlayerHpRestore());
    }

    public void AbilitySumUpdate()
    {
        // Multiplying by 100 and dividing by 100 leaves the double unchanged: a gain of 10 plus a
        // buff of 5 gives 1500 / 100 = 15.
        expRewardSum = (Database.ExpEntitys[GameManager.instance.currentPlayerLv].gain + expBuffSum) * 100 / 100;
        goldRewardSum = (Database.ExpEntityActions[GameManager.instance.currentPlayerLv].gain + goldBuffSum) * 100 / 100;

        // Each next-level sum is a tenth of the table value; a power of 120 gives 12.
        powerNextLvSum = Database.ExpEntityActions[GameManager.instance.currentPlayerLv].power / 10;
        hpNextLvSum = (Database.ExpEntityActions[GameManager.instance.currentPlayerLv].hp + playerMaxHpSum) / 10;
        restoreHpNextLvSum = (Database.ExpEntityActions[GameManager.instance.currentPlayerLv].heal) / 10;
    }

    private void ExpIncrease()
    {
        // The cast truncates toward zero, so a sum of 12.9 adds 12 experience.
        PlayerPrefs.SetInt("PlayerExp", PlayerPrefs.GetInt("PlayerExp") + (int)expRewardSum);
        GameManager.instance.UpdateExpGold();
    }


    private IEnumerator PlayerHpRestore()
    {
        // Adds a tenth of restoreHpNextLvSum, truncated: 35 adds 3. Each run starts the next one
        // after 20 seconds, so the loop lasts as long as Unity keeps this component's coroutines
        // running.
        PlayerPrefs.SetInt("PlayerHp", PlayerPrefs.GetInt("PlayerHp") + (int)(restoreHpNextLvSum / 10));
        yield return new WaitForSeconds(20);
        StartCoroutine(PlayerHpRestore());
    }

    public void PlayerSpriteUpdate()
    {
        // Body part i is shown when the level is at least 10 × i, so level 25 enables indices 0, 1
        // and 2 and hides the rest.
        for (int i = 0; i < BodySptire.Length; i++)
        {
            BodySptire[i].gameObject.SetActive(false);
            if (GameManager.instance.currentPlayerLv >= 10 * i)
            {
                BodySptire[i].gameObject.SetActive(true);
            }
        }
    }

    public void OpponentSpriteUpdate()
    {
        for (int i = 0; i < OpponentSprite.Length; i++)
        {
            OpponentSprite[i].gameObject.SetActive(false);
            if (GameManager.instance.currentStageCount-1 == i)
            {
                OpponentSprite[i].gameObject.SetActive(true);
            }
        }
        // Copies the shown opponent's sprite onto the skin image; that element needs a
        // SpriteRenderer.
        OpponentSkinImage.sprite = OpponentSprite[GameManager.instance.currentStageCount-1].GetComponent<SpriteRenderer>().sprite;
    }

    private void Update()
    {
       
    }
}
