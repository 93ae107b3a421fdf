using UnityEngine;

public class LevelManager : MonoBehaviour
{
    public static LevelManager instance;
    public int phaseNum;        //현재 단계 (0 팔씨름, 1 훈련, 2 덤벨 ...)
    public int BjPhaseNum;      //벤치 도전 단계
    public int RavEnegry;       //강화에 쓸 에너지
    public int zoomCheck;       //0 가까이, 1 멀리

    void Awake()
    {
        instance = this;
    }
}
