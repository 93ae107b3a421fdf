/// <summary>
/// SaveLoadManager.playerDB: 레벨과 업그레이드 단계, 그 결과 수치. Save() 로 파일에 저장된다.
/// </summary>
[System.Serializable]
public class PlayerDB
{
    public int Lv;
    public float currentExp;        // 다음 레벨까지의 비율 0..1 (경험치 슬라이더 값)
    public double CPM;
    public int CPMDegree;
    public int CriticalDegree;
    public int BossBounsDegree;
    public int SuperCriticalProbabilityDegree;
    public int SuperCriticalTimeDegree;
    public int bossStageBonus;
    public double criticalProbability;
    public float criticalComboDamage;
    public double superCriticalProbability;
    public float superCriticalComboDamage;
    public float superCriticalTimeBonus;
}
