using UnityEngine;

public class SpeedRabbitManager : MonoBehaviour
{
    public static SpeedRabbitManager instance;
    public bool ChallengeActivate;  //스피드 도전 중

    void Awake()
    {
        instance = this;
    }
}
