using UnityEngine;

public class IngameManager : MonoBehaviour
{
    public static IngameManager instance;
    public int training_curr_kill;          //훈련에서 쓰러뜨린 수
    public int destructionGage_State;       //0: 게이지 채우는 중, 1: 가득 참
    public int destructionGage_Max = 10;    //게이지가 차는 처치 수

    void Awake()
    {
        instance = this;
    }

    //처치 수가 게이지 최대치에 닿으면 게이지가 찬 상태로
    public void DestructionGageCheck()
    {
        // With the default maximum of 10, the tenth kill fills the gauge; nothing here sets the
        // state back to 0.
        if (training_curr_kill >= destructionGage_Max)
        {
            destructionGage_State = 1;
        }
    }
}
