/*
 * Dumbbell challenge flag, reachable through instance once Awake runs.
 */
using UnityEngine;

public class DumbbellStageManager : MonoBehaviour
{
    public static DumbbellStageManager instance;
    public bool Dumbbellchallenge;  //덤벨 도전 중

    void Awake()
    {
        instance = this;
    }
}
