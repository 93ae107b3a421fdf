using UnityEngine;

public class AutoBtnAutoTouchOff : MonoBehaviour
{
    public static AutoBtnAutoTouchOff instance;
    public bool isTimeStart;    //자동 터치 시간 재는 중

    void Awake()
    {
        // A later Awake replaces instance; other scripts reach the latest object.
        instance = this;
    }
}
