/*
 * Shows one full-screen panel at a time from Panel behind a shared backdrop and close button, with
 * the shop opening first. AllPanelOff closes everything except in Hardcore mode, then calls
 * BuyItem.StageBeforeEquip.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class PanelOnOffManager : MonoBehaviour
{

    public static PanelOnOffManager instance;
    public GameObject PanelImage;
    public GameObject Xbtn;
    public GameObject[] Panel;
    public GameObject[] ItemPanel;
    public Image[] BottomBtn;
    private Sprite WhiteImage;
    private Sprite SelectImage;
    int itemTabNum;
    bool isStart;
    void Awake()
    {
        instance = this;
    }
    void Start()
    {
        ShopPanelOpen();
        Panel[0].SetActive(true);

    }


    public void AllPanelOff()
    {
        if(GameManager.instance.GameMode == GameType.Hardcore)
        {
            return;
        }
        PanelImage.SetActive(false);
        Xbtn.SetActive(false);
        for (int i = 0; i < Panel.Length; i++)
        {
            Panel[i].SetActive(false);
        }

        BuyItem.instance.StageBeforeEquip();
    }

    /// <summary>
    /// Every panel is hidden before the chosen one is shown, so num must be a valid index into
    /// Panel.
    /// </summary>
    public void PanelOnOff(int num)
    {
        PanelImage.SetActive(true);
        Xbtn.SetActive(true);
        for(int i = 0; i < Panel.Length; i++)
        {
            Panel[i].SetActive(false);
        }
        Panel[num].SetActive(true);
        EventSystem.current.SetSelectedGameObject(null);
    }

    public void ShopPanelOpen()
    {
        PanelOnOff(0); //Shop Open
        ItemPanel[0].SetActive(true);
        EventSystem.current.SetSelectedGameObject(null);
    } 
}
