using UnityEngine;

public class StateWindowController : MonoBehaviour
{
    public static StateWindowController instance;
    public GameObject stateWindow;  //상태창 (알림 아이콘이 자식에 있음)

    void Awake()
    {
        instance = this;
    }
}
