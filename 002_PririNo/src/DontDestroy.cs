using UnityEngine;

//씬이 바뀌어도 남는 오브젝트 (플레이어 정보창을 들고 있음)
public class DontDestroy : MonoBehaviour
{
    public static DontDestroy instance;
    public GameObject PlayerBoxPanel;   //플레이어 정보창

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    //플레이어 정보창 닫기
    public void IsPlayerBoxPanelUnOpen()
    {
        PlayerBoxPanel.SetActive(false);
    }
}
