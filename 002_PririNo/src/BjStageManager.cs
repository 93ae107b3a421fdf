/*
 * Bench challenge flag, reachable through instance once Awake runs.
 */
using UnityEngine;

public class BjStageManager : MonoBehaviour
{
    public static BjStageManager instance;
    public bool Bjchallenge;    //벤치 도전 중

    void Awake()
    {
        instance = this;
    }
}
