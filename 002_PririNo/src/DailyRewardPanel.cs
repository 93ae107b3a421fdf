using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DailyRewardPanel : MonoBehaviour
{
    public static DailyRewardPanel instance;
    public static bool IsSucceedRewards;     //보상(구매 복원) 성공
    public static bool rewardCompleteCheck;
    public Text errorLog;
    public GameObject panel;
    public string serviceProfileName;        //게임 서비스 환경 이름

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// "4050,1020"처럼 쉼표로 나뉜 아이템 코드를 저장된 수집 목록(PlayerPrefs "collectedItems")에
    /// 더한다. 이미 있는 코드는 다시 넣지 않는다.
    /// </summary>
    public void AddCollectedItems(string codes)
    {
        string saved = PlayerPrefs.GetString("collectedItems", "");
        // Empty entries are dropped, so an empty save starts an empty list.
        List<string> items = new List<string>(saved.Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries));
        foreach (string code in codes.Split(','))
        {
            // Repeats within codes are skipped too, since each added code is checked.
            if (!items.Contains(code))
                items.Add(code);
        }
        PlayerPrefs.SetString("collectedItems", string.Join(",", items));
        // Written to disk at once, so the list survives a quit.
        PlayerPrefs.Save();
    }
}
