/*
 * Polls game state once a second in a coroutine started from Start and shows or hides notification
 * badges to match: a trophy badge, a skill badge, and the upgrade and dumbbell call icons. The two
 * badges are reached by fixed child-index paths under the state window, so reordering that
 * hierarchy changes which objects toggle. The achieve icon is turned on once and is not turned off
 * here.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CallIconManager : MonoBehaviour
{
    public GameObject CallIconAchieve;
    public GameObject CallIconUpgrade;
    public GameObject CallIconDumbbell;

    void Start()
    {
        StartCoroutine(CallIconCheck());
    }

    IEnumerator CallIconCheck()
    {
        CallIconAchieve.SetActive(true);
        CallIconUpgrade.SetActive(true);
        while (true)
        {
            if (DataManager.instance.trophyGainAble != 0 || DataManager.instance.limitTrophyGainAble != 0)
                StateWindowController.instance.stateWindow.transform.GetChild(1).GetChild(7).GetChild(5).gameObject.SetActive(true);
            else
                StateWindowController.instance.stateWindow.transform.GetChild(1).GetChild(7).GetChild(5).gameObject.SetActive(false);
            // The skill badge goes on at the first of the eight skills with lock state 2 and a
            // level above its max, and the break keeps it on. Each non-matching skill before that
            // switches it off, so with no match it ends off.
            for(int i = 0; i < 8; i++)
            {
                if (DataManager.instance.skill_lock[i] == 2 && DataManager.instance.skill_level[i] > DataManager.instance.skill_max_level[i])
                {
                    StateWindowController.instance.stateWindow.transform.GetChild(1).GetChild(6).GetChild(3).gameObject.SetActive(true);
                    break;
                }
                else
                    StateWindowController.instance.stateWindow.transform.GetChild(1).GetChild(6).GetChild(3).gameObject.SetActive(false);
            }
            if(LevelManager.instance.RavEnegry > 0)
                CallIconUpgrade.SetActive(true);
            else
                CallIconUpgrade.SetActive(false);
            if (LevelManager.instance.phaseNum == 2)
                CallIconDumbbell.SetActive(true);
            else
                CallIconDumbbell.SetActive(false);
            
            // Waiting a second per pass keeps the endless loop from running every frame. It ends
            // only when its GameObject is deactivated or destroyed.
            yield return new WaitForSeconds(1f);
        }
    }
}
