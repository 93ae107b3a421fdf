/*
 * Handles a tap on the game screen and holds critical multipliers for other scripts. Awake
 * publishes the static instance, and Start seeds the three critical powers and clears isAuto. Each
 * tap may run the destruction gauge check, plays the click sound unless isBGM is set, then saves.
 */
using System;
using System.Numerics;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using UnityEngine.EventSystems;

public class ClickScreen : MonoBehaviour
{

    public static ClickScreen instance;
    public double trainingDestiGage;
    int probability;
    int criticalNum;
    public double appliedCriticalPower; // 뎀스가 크리티컬일 경우 크리티컬 파워 곱셈 적용
    public double criticalPow;
    public double superCriticalPow;
    public double ultraCriticalPow;
    public bool isAuto;
    public float clickPow;                               // 클릭 파워
    public float critialHeadPow;                      // 크리티컬 헤드

    private void Awake()
    {
        instance = this;
    }
    void Start()
    {
        criticalPow = 1000;
        superCriticalPow = 100000000;
        ultraCriticalPow = 10000000000000;

        isAuto = false;
    }

    public void ScreenClick()                     // 화면 누름 감지
    {

        // The gauge check runs only after at least one training kill and while the gauge state is
        // 0.
        if (IngameManager.instance.training_curr_kill > 0 && IngameManager.instance.destructionGage_State == 0)
        {
            IngameManager.instance.DestructionGageCheck();
        }

        if (!AudioManager.instance.isBGM)
        {
            AudioManager.instance.clickSFXSource.PlayOneShot(AudioManager.instance.clickSFXSource.clip);
        }

        // Saves on every tap, even when neither branch above ran.
        SaveLoadManager.instance.Save();


    }

    void IsExhaustedFalse()
    {

    }

    void Update()
    {
    }


}
