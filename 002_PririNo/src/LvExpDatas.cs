using UnityEngine;

public class LvExpDatas : MonoBehaviour
{
    public static LvExpDatas instance;
    public double[] LvExpSetting;   // 레벨별 필요 경험치

    void Awake()
    {
        instance = this;
        // Database 표의 exp 열 (레벨 0..150)
        LvExpSetting = new double[Database.ExpEntitys.Length];
        for (int i = 0; i < LvExpSetting.Length; i++)
        {
            LvExpSetting[i] = Database.ExpEntitys[i].exp;
        }
    }
}
