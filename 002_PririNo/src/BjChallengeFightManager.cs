/*
 * Keeps the challenge opponent's fight flag inside a serializable Fighter; Awake publishes the
 * component through instance.
 */
using UnityEngine;

public class BjChallengeFightManager : MonoBehaviour
{
    //벤치 도전 상대
    [System.Serializable]
    public class Fighter
    {
        public bool Activate;   //도전 싸움 중
    }

    public static BjChallengeFightManager instance;
    public Fighter Bj = new Fighter();

    void Awake()
    {
        instance = this;
    }
}
