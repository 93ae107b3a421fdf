using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class GoldModeManager : MonoBehaviour
{
    public static GoldModeManager instance = null;
    public int goldModMaxCount;  //골드 모드 최대 개수
    public bool isGoldMode;
    public Image GoldModeBtnImage;
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    void Start()
    {
        isGoldMode = false;
    }

    public void GoldModeBtn()
    {
        //골드 모드 발동, 방송보기
    }

    public void AddGoldModeCount()
    {
        //방송 보기 하면 골드 모드 cur 개수 늘리기
        StartCoroutine(GoldMode());
    }

    IEnumerator GoldMode()
    {
        // Yields each frame forever and does nothing else, so each AddGoldModeCount call adds
        // another coroutine that runs until this object is disabled.
        while (true)
        {
            yield return null;
        }
    }

    void UpdateGoldModeBtn()
    {
        //골드 모드 최대 개수 도달하면 광고 버튼 비활성화
    }
    void Update()
    {
        // Called every frame, so the max-count check follows goldModMaxCount as soon as it
        // changes.
        UpdateGoldModeBtn();
    }
}
