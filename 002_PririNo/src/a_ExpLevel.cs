using UnityEngine;

public class a_ExpLevel : MonoBehaviour
{
    public static a_ExpLevel instance;

    // 업적 5 개의 현재 레벨과 최대 레벨
    public int[] currentLevel = new int[5];
    public int[] maxLevel = new int[] { 10, 10, 10, 10, 10 };

    void Awake()
    {
        instance = this;
    }
}
