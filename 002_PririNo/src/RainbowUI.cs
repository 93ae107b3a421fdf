using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class RainbowUI : MonoBehaviour
{
    public static RainbowUI instance;
    public Image RainbowImage;
    public float changeTime = 0.1f;
    private Color[] rainbow = {
        new Color(1f, 0f, 0f), new Color(1f, 0.5f, 0f), new Color(1f, 1f, 0f), new Color(0f, 1f, 0f),
        new Color(0f, 0f, 1f), new Color(0.3f, 0f, 0.5f), new Color(0.6f, 0f, 1f)
    };

    void Awake()
    {
        instance = this;
    }

    //피버 동안 무지개 색을 돌리고, 끝나면 원래 색으로
    public void FeverMode()
    {
        StartCoroutine(RainbowRoutine());
    }

    IEnumerator RainbowRoutine()
    {
        Color original = RainbowImage.color;
        for (int i = 0; UIManager.instance.isFever; i++)
        {
            RainbowImage.color = rainbow[i % rainbow.Length];
            yield return YieldInstructionCache.WaitForSeconds(changeTime);
        }
        RainbowImage.color = original;
    }
}
