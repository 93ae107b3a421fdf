using UnityEngine;

public class VehicleControllButton : MonoBehaviour
{
    public static VehicleControllButton instance;
    public GameObject ControllButton;   //탈것 조작 버튼
    public bool isRiding;               //탑승 중

    void Awake()
    {
        instance = this;
    }

    //탑승 끝내기
    public void Cancel()
    {
        isRiding = false;
    }

    //true면 조작 버튼을 지운다(숨김), false면 다시 보인다
    public void isActive(bool remove)
    {
        ControllButton.SetActive(!remove);
    }
}
