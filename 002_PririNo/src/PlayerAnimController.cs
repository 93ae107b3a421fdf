/*
 * Keeps the player's win and lose flags and sets the Animator's "SFB" integer to 5 for the result
 * pose or 0 to leave it. When curser is at or past MaxStage, turning the pose on also starts
 * ShopManager's firework coroutine.
 */
using UnityEngine;

public class PlayerAnimController : MonoBehaviour
{
    public static PlayerAnimController instance;
    public bool isWinAnim, isLoseAnim;

    void Awake()
    {
        instance = this;
    }

    public void IsWinTrue()
    {
        isWinAnim = true;
    }

    public void IsLoseTrue()
    {
        isLoseAnim = true;
    }

    public void IsWinLoseFalse()
    {
        isWinAnim = false;
        isLoseAnim = false;
    }

    public void PlayerResultArmOn()
    {
        this.gameObject.GetComponent<Animator>().SetInteger("SFB", 5);
        if (DataManager.instance.data.MaxStage <= DataManager.instance.data.curser)
        {
            StartCoroutine(ShopManager.instance.fireworkRoutine());
        }
    }

    public void PlayerResultArmOff()
    {
        this.gameObject.GetComponent<Animator>().SetInteger("SFB", 0);
    }
}
