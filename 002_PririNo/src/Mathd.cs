//double 정밀도 수학 함수 (Mathf의 double판)
public static class Mathd
{
    public static double Pow(double f, double p)
    {
        return System.Math.Pow(f, p);
    }
}
