using System;
using System.IO;

/// <summary>
/// 레벨(0..150)별 표. 게임과 함께 배포되는 Resources/Database/Exp.tsv 를 처음 쓸 때 읽는다.
/// 열: lv, exp, expGain, goldGain, power, hp, heal
/// </summary>
public static class Database
{
    public static ExpEntity[] ExpEntitys;
    public static ExpEntityAction[] ExpEntityActions;

    static Database()
    {
        string[] lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "Database", "Exp.tsv"));
        ExpEntitys = new ExpEntity[lines.Length - 1];
        ExpEntityActions = new ExpEntityAction[lines.Length - 1];
        for (int i = 1; i < lines.Length; i++)
        {
            double[] v = Array.ConvertAll(lines[i].Split('\t'), double.Parse);
            ExpEntitys[(int)v[0]] = new ExpEntity { exp = v[1], gain = v[2] };
            ExpEntityActions[(int)v[0]] = new ExpEntityAction { gain = v[3], power = v[4], hp = v[5], heal = v[6] };
        }
    }
}
