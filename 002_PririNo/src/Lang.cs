//언어 시트 한 줄: 0열 한국어(키), 1열 영어
[System.Serializable]
public class Lang
{
    public string Korean;
    public string English;

    public Lang(string[] columns)
    {
        Korean = columns[0];
        English = columns.Length > 1 ? columns[1] : "";
    }
}
