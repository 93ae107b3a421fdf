using System;
using UnityEngine;

public class TrainingTimeManager : MonoBehaviour
{
    public static TrainingTimeManager instance;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// 화면에 보이는 자릿수(유효숫자 3자리)로 반올림한 값, 예: 123456 -> 123000.
    /// </summary>
    public double HRdigits(double value)
    {
        double unit = Math.Pow(10, Math.Floor(Math.Log10(Math.Abs(value))) - 2);
        return Math.Round(value / unit) * unit;
    }
}
