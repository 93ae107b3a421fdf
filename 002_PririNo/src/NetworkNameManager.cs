using UnityEngine;

public class NetworkNameManager : MonoBehaviour
{
    public static NetworkNameManager instance;

    // 서버에서 받은 오우거 이름과 색을 쓰는지 (OpponentData 가 opponentLimit 100 개를 읽는다)
    public bool isName;
    public string[] ogerName = new string[100];
    public Color[] stageColor = new Color[100];

    void Awake()
    {
        instance = this;
        for (int i = 0; i < ogerName.Length; i++)
        {
            ogerName[i] = "오우거 " + (i + 1);
            stageColor[i] = new Color(1, 1, 1);
        }
    }
}
