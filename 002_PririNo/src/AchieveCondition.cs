/*
 * Holds five achievements as parallel arrays indexed by achievement number; Awake publishes the
 * last component to awake through instance.
 */
using UnityEngine;

public class AchieveCondition : MonoBehaviour
{
    public static AchieveCondition instance;

    // 업적 5 개: 번호, 이름, 필요한 점수
    public int[] AchieveAll = new int[] { 0, 1, 2, 3, 4 };
    public string[] AchieveName = new string[] { "점수 100 달성", "점수 500 달성", "점수 1000 달성", "점수 5000 달성", "점수 10000 달성" };
    public int[] NeedValues = new int[] { 100, 500, 1000, 5000, 10000 };

    void Awake()
    {
        instance = this;
    }
}
