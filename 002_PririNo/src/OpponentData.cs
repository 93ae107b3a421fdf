/*
 * Builds per-stage tables for opponents: names, stage names and colours, skin tints, power and
 * rewards. All of them are indexed from 1, and index 0 is left unset. Awake sizes the arrays, and
 * Start fills them in a fixed order: stage names, then skin colours, then stats. The stage and
 * skin tables run to availableOpponentLimit, while the opponent stats run to opponentLimit.
 * NetworkNameManager.instance must exist when Start runs, and when it reports names, its ogerName
 * and stageColor lists replace the defaults.
 */
using UnityEngine;

public class OpponentData : MonoBehaviour
{
    public static OpponentData instance;

    public double[] opponentPower;
    public double[] oppoenentGoldReward;
    public double[] opponentExpReward;
    public float[] opponentCriticalPower;
    public float[] opponentCriticalProbability;
    /// <summary>
    /// This is the highest stat index; the stat arrays get opponentLimit + 1 slots so that index
    /// opponentLimit is valid.
    /// </summary>
    public int opponentLimit = 100;
    public string[] opponentName;
    public string[] challengeStageName;
    public Color[] ChallengeStageColor;
    public Color[] OpponentSkinColor;
    /// <summary>
    /// This is the highest index of the stage-name and skin-colour tables; 110 gives 111 slots.
    /// </summary>
    public int availableOpponentLimit = 110;
    public int availableDumbbellLimit = 10;
    public string[] name;
    Color[] stageColor;

    private void Awake()
    {
        // The first instance is kept and survives scene loads; a later copy destroys its
        // GameObject.
        if (!instance) instance = this;
        else Destroy(gameObject);

        DontDestroyOnLoad(gameObject);

        // The arrays are sized from the serialized limits here, before any Start runs, so the
        // setup methods called from Start can fill them.
        opponentPower = new double[opponentLimit + 1];
        oppoenentGoldReward = new double[opponentLimit + 1];
        opponentExpReward = new double[opponentLimit + 1];
        opponentCriticalPower = new float[opponentLimit + 1];
        opponentCriticalProbability = new float[opponentLimit + 1];
        opponentName = new string[opponentLimit + 1];
        challengeStageName = new string[availableOpponentLimit + 1];
        ChallengeStageColor = new Color[availableOpponentLimit + 1];
        OpponentSkinColor = new Color[availableOpponentLimit + 1];
        stageColor = new Color[opponentLimit + 1];
    }
    // Start is called before the first frame update
    void Start()
    {
        OpponentStageNameSetting();
        OpponentSkinColorSetting();
        OpponentDataSetting();
    }

    public void OpponentStageNameSetting()
    {
        //새로운 이름이 추가되면 Pool도 시즌마다 늘려줌
        for (int i = 1; i <= availableOpponentLimit; i++)
        {

            // Stages are grouped in tens by i: 1 to 9, 10 to 19, 20 to 29 and 30 to 39 each get a
            // name and colour, and everything from 40 up to availableOpponentLimit shares the last
            // one.
            if (i < 10)
            {
                challengeStageName[i] = "베이스캠프";

                ChallengeStageColor[i] = new Color(1, 1, 1);
            }
            else if (i < 20)
            {
                challengeStageName[i] = "마을";

                ChallengeStageColor[i] = new Color(116 / 255f, 187 / 255f, 188 / 255f);
            }
            else if (i < 30)
            {
                challengeStageName[i] = "시장";

                ChallengeStageColor[i] = new Color(132 / 255f, 185 / 255f, 97 / 255f);
            }
            else if (i < 40)
            {
                challengeStageName[i] = "수영장";

                ChallengeStageColor[i] = new Color(160 / 255f, 89 / 255f, 156 / 255f);
            }
            else
            {
                challengeStageName[i] = "아이돌 파티";

                ChallengeStageColor[i] = new Color(125 / 255f, 133 / 255f, 165 / 255f);
            }
        }
        //오우거 Pool
        for (int i = 1; i <= opponentLimit; i++)
        {
            // All four branches write the same name and white colour, so these act as defaults for
            // every index until the network names replace them.
            if (i >= 1 && i < 11)
            {
                opponentName[i] = "질퍽발";
                stageColor[i] = new Color(1, 1, 1);
            }
            else if (i >= 11 && i < 21)
            {
                opponentName[i] = "질퍽발";
                stageColor[i] = new Color(1, 1, 1);
            }
            else if (i >= 21 && i < 31)
            {
                opponentName[i] = "질퍽발";
                stageColor[i] = new Color(1, 1, 1);
            }
            else
            {
                opponentName[i] = "질퍽발";
                stageColor[i] = new Color(1, 1, 1);
            }
        }
        if (NetworkNameManager.instance.isName)
        {
            for (int i = 1; i <= opponentLimit; i++)
            {
                // ogerName and stageColor are read from index 0, so stage i takes entry i − 1, and
                // both lists need at least opponentLimit entries.
                opponentName[i] = NetworkNameManager.instance.ogerName[i - 1];
                stageColor[i] = NetworkNameManager.instance.stageColor[i - 1];
                // Every block of ten stages takes the name and colour at the last index of the
                // previous block. For example, i = 25 writes stage 3 from index 19. For i below
                // 10 there is no previous block, so stage 1 keeps its default.
                if (i < 10) continue;
                challengeStageName[i / 10 + 1] = NetworkNameManager.instance.ogerName[(i / 10) * 10 - 1];
                ChallengeStageColor[i / 10 + 1] = NetworkNameManager.instance.stageColor[(i / 10) * 10 - 1];
            }
        }
    }

    private void OpponentSkinColorSetting()
    {
        float skinColorStart = 1f;
        //도전 라인업 
        for (int i = 1; i <= availableOpponentLimit; i++)
        {
            // The tint cycles with the last digit of i. For example, 23 falls to case 3 and gets
            // 1.01 per channel; values above 1 stay in the Color as given.
            switch (i % 10)
            {
                case 1:
                    OpponentSkinColor[i] = new Color(0.8f, 0.8f, 0.8f, 1);
                    break;
                case 2:
                    OpponentSkinColor[i] = new Color(0.9f, 0.9f, 0.9f, 1);
                    break;
                case 3:
                    OpponentSkinColor[i] = new Color(skinColorStart + 0.01f, skinColorStart + 0.01f, skinColorStart + 0.01f, 1);
                    break;
                case 4:
                    OpponentSkinColor[i] = new Color(skinColorStart + 0.02f, skinColorStart + 0.02f, skinColorStart + 0.02f, 1);
                    break;
                case 5:
                    OpponentSkinColor[i] = new Color(skinColorStart + 0.03f, skinColorStart + 0.03f, skinColorStart + 0.03f, 1);
                    break;
                case 6:
                    OpponentSkinColor[i] = new Color(skinColorStart + 0.05f, skinColorStart + 0.05f, skinColorStart + 0.05f, 1);
                    break;
                case 7:
                    OpponentSkinColor[i] = new Color(skinColorStart + 0.06f, skinColorStart + 0.06f, skinColorStart + 0.06f, 1);
                    break;
                case 8:
                    OpponentSkinColor[i] = new Color(skinColorStart + 0.08f, skinColorStart + 0.08f, skinColorStart + 0.08f, 1);
                    break;
                case 9:
                    OpponentSkinColor[i] = new Color(skinColorStart + 0.1f, skinColorStart + 0.1f, skinColorStart + 0.1f, 1);
                    break;
                // Multiples of ten use the same tint as case 4.
                case 0:
                    OpponentSkinColor[i] = new Color(skinColorStart + 0.02f, skinColorStart + 0.02f, skinColorStart + 0.02f, 1);
                    break;
            }
        }

    }

    private void OpponentDataSetting()
    {
        for (int i = 1; i <= opponentLimit; i++)
        {
            // Both critical values start at 0 and the branches below only add 0, so they end the
            // loop at 0.
            opponentCriticalProbability[i] = 0;
            opponentCriticalPower[i] = 0;

            #region ---------------------------스탯------------------------------
            // Power restarts at a new base in each band. Raising 1.28 to i − 1 gives 1 at i = 1
            // and about 7.21 at i = 9, while the next band gives 1.29 at i = 10.
            if (i >= 1 && i < 10)
            {
                opponentPower[i] = 1 * Mathd.Pow(1.28, i - 1);
                opponentCriticalPower[i] += 0;
                opponentCriticalProbability[i] += 0;
            }
            else if (i >= 10 && i < 20)
            {
                opponentPower[i] = 1 * Mathd.Pow(1.29, i - 9);
                opponentCriticalPower[i] += 0;
                opponentCriticalProbability[i] += 0;
            }
            else if (i >= 20 && i < 30)
            {
                opponentPower[i] = 1 * Mathd.Pow(1.30, i - 19);
                opponentCriticalPower[i] += 0;
                opponentCriticalProbability[i] += 0;
            }
            else if (i >= 30 && i < 40)
            {
                opponentPower[i] = 1 * Mathd.Pow(1.31, i - 29);
                opponentCriticalPower[i] += 0;
                opponentCriticalProbability[i] += 0;
            }
            else if (i >= 40 && i < 50)
            {
                opponentPower[i] = 1 * Mathd.Pow(1.32, i - 39);
                opponentCriticalPower[i] += 0;
                opponentCriticalProbability[i] += 0;
            }
            else if (i >= 50 && i < 60)
            {
                // The bands from 50 to 69 keep exponent i − 39 with base 1.32, so i = 50 gives
                // 1.32 to the 11th power.
                opponentPower[i] = 1 * Mathd.Pow(1.32, i - 39);
                opponentCriticalPower[i] += 0;
                opponentCriticalProbability[i] += 0;
            }
            else if (i >= 60 && i < 70)
            {
                opponentPower[i] = 1 * Mathd.Pow(1.32, i - 39);
                opponentCriticalPower[i] += 0;
                opponentCriticalProbability[i] += 0;
            }
            else if (i >= 70 && i < 80)
            {
                opponentPower[i] = 1 * Mathd.Pow(1.33, i - 69);
                opponentCriticalPower[i] += 0;
                opponentCriticalProbability[i] += 0;
            }
            else if (i >= 80 && i < 90)
            {
                // Here the exponent stays i − 69, so i = 80 gives 1.34 to the 11th power.
                opponentPower[i] = 1 * Mathd.Pow(1.34, i - 69);
                opponentCriticalPower[i] += 0;
                opponentCriticalProbability[i] += 0;
            }
            else if (i >= 90 && i <= 100)
            {
                // This last band includes 100; any index above 100 matches no band and keeps power
                // 0.
                opponentPower[i] = 1 * Mathd.Pow(1.35, i - 89);
                opponentCriticalPower[i] += 0;
                opponentCriticalProbability[i] += 0;
            }
            #endregion

            // Rewards grow by 32% per stage regardless of band. For example, stage 2 gives 400 ×
            // 1.32 = 528 gold and 59 × 1.32 = 77.88 experience.
            oppoenentGoldReward[i] = 400 * Mathd.Pow(1.32, i - 1);
            opponentExpReward[i] = 59 * Mathd.Pow(1.32, i - 1);


            // Critical power under 0.01 is stored as 0.
            if (opponentCriticalPower[i] < 0.01f)
            {
                opponentCriticalPower[i] = 0;
            }
        }
    }
}
