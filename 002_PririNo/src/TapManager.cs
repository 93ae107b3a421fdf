using UnityEngine;

public class TapManager : MonoBehaviour
{
    public static TapManager instance;
    public Camera Cam;
    public float feverZoom = 0.8f;      //피버 동안 화면을 당기는 배율
    private float normalSize;

    void Awake()
    {
        instance = this;
    }

    //피버 시작 때 카메라를 당기고, 끝날 때 원래 크기로 되돌린다
    public void FeverModePerspecitveSetting()
    {
        if (UIManager.instance.isFever)
        {
            normalSize = Cam.orthographicSize;
            Cam.orthographicSize = normalSize * feverZoom;
        }
        else
        {
            Cam.orthographicSize = normalSize;
        }
    }
}
