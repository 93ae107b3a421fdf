/*
 * Shows a one-line status message through an Animator. MessageOn picks a preset text and colour by
 * kind, sets the Animator's Message bool and fires its Re trigger. Update clears the bool once the
 * MissionClear state has played past its end. MessageError reuses kind 0 for the animation and
 * then replaces its text and colour.
 */
using UnityEngine;

public class MessageManager : MonoBehaviour
{
    public static MessageManager instance;
    public Animator Message;
    public UnityEngine.UI.Text MessageText;
    private void Awake()
    {
        if (!instance) instance = this;
        else Destroy(gameObject);
    }
    public void MessageError(string error)
    {
        // This call must come before the two assignments below, since MessageOn(0) writes its own
        // grey colour and default text, which they then overwrite.
        MessageOn(0);
        MessageText.text = error;
        MessageText.color = new Color32(0, 162, 158, 255);
    }
    public void MessageOn(int messageKind)
    {
        switch (messageKind)
        {
            case 0:
                /*오류*/
                MessageText.color = new Color32(128, 128, 128, 255);
                MessageText.text = "오류가 발생했습니다.";
                break;
            case 1:
                /*미션완료*/
                MessageText.color = new Color32(0, 162, 158, 255);
                MessageText.text = "미션 달성";
                break;
            case 2:
                /*버프 메시지*/
                MessageText.color = new Color32(0, 162, 158, 255);
                // Kind 2 shows an empty label while still playing the animation.
                MessageText.text = "";
                break;
            case 3:
                MessageText.color = new Color32(0, 162, 158, 255);
                MessageText.text = "승리! 오우거 수집";
                break;
            case 4:
                MessageText.color = new Color32(0, 162, 158, 255);
                MessageText.text = "패배! 오우거 처치";
                break;
            case 5:
                MessageText.color = new Color32(0, 162, 158, 255);
                MessageText.text = "더블 승리! 2마리 수집";
                break;
            case 6:
                MessageText.color = new Color32(0, 162, 158, 255);
                MessageText.text = "더블 패배! 2마리 처치";
                break;
            case 7:
                MessageText.color = new Color32(0, 162, 158, 255);
                MessageText.text = "콤보 승리! 3마리 수집";
                break;
            case 8:
                MessageText.color = new Color32(0, 162, 158, 255);
                MessageText.text = "콤보 패배! 3마리 처치";
                break;
        }
        // These two calls run for every kind, including values that no case lists, which replay
        // the animation with the previous text and colour.
        Message.SetBool("Message", true);
        Message.SetTrigger("Re");
    }

    // Update is called once per frame
    void Update()
    {
        // A normalizedTime above 1 means the state has run past one full play, so the bool is only
        // cleared after the MissionClear clip has finished once.
        if (Message.GetCurrentAnimatorStateInfo(0).normalizedTime > 1f && Message.GetCurrentAnimatorStateInfo(0).IsName("MissionClear"))
        {
            Message.SetBool("Message", false);
        }
    }
}
