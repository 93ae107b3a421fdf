/// <summary>
/// 레벨별 경험치 표의 한 줄: 다음 레벨까지 필요한 경험치와 보상 경험치.
/// </summary>
public class ExpEntity
{
    public double exp;
    public double gain;
}
