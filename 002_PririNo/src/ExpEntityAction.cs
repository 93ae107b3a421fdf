/// <summary>
/// 레벨별 능력치 표의 한 줄: 골드 보상, 파워, 체력, 회복.
/// </summary>
public class ExpEntityAction
{
    public double gain;
    public double power;
    public double hp;
    public double heal;
}
