/*
 * Asks Client.GetServerTime for the current time and, in the callback, compares its month and day
 * with the saved UIManager.pref_month and pref_day to set pref_isDaily, then opens the daily
 * reward panel when that flag is 1. Awake puts this instance in the static uTimeFun field for
 * other scripts to call DailyRewardPanelOnOff. On failure nothing is written and the panel is left
 * alone.
 */
using UnityEngine;
using System;
using TMPro;

namespace Assets.UTime
{
    public class UTimeFun : MonoBehaviour
    {
        public static UTimeFun uTimeFun;
        public int month = 0, day = 0, hour = 0;


        private void Awake()
        {
            uTimeFun = this;
        }
        public void DailyRewardPanelOnOff()
        {
            Client.GetServerTime((success, error, receivedTime) => OnTimeReceived(success, error, receivedTime));

        }

        private void OnTimeReceived(bool success, string error, DateTime time)
        {
            if (success)
            {
                DailyRewardPanel.instance.errorLog.text = "no error";

                month = time.Month;
                day = time.Day;
                hour = time.Hour;
                // A pref_month of 0 means no saved date, so the else branch marks the reward as
                // available.
                if (UIManager.instance.pref_month != 0)
                {
                    if (UIManager.instance.pref_month == month)
                    {
                        // Same month: the day gap is wrapped by 31 for odd months and 30 for even
                        // ones. With pref_day 10 and day 12 in month 3, (12 - 10 + 31) % 31 = 2,
                        // so the flag is 1; on the same day it gives 31 % 31 = 0.
                        if (((day - UIManager.instance.pref_day + ((month % 2 == 1) ? 31 : 30)) % (month % 2 == 1 ? 31 : 30)) >= 1)
                        {
                            UIManager.instance.pref_isDaily = 1;
                        }
                        else
                        {
                            UIManager.instance.pref_isDaily = 0;
                        }
                    }
                    else if ((UIManager.instance.pref_month == month + 1) || ((month == 1) && UIManager.instance.pref_month == 12))
                    {
                        {
                            // Adds the days left in the saved month to today's day. With pref_day
                            // 30 in a 30-day month and day 1, 1 + 0 = 1, so the flag is 1.
                            if ((day + (DateTime.DaysInMonth(time.Year, UIManager.instance.pref_month) - UIManager.instance.pref_day) >= 1))
                            {
                                UIManager.instance.pref_isDaily = 1;
                            }
                            else
                            {
                                UIManager.instance.pref_isDaily = 0;
                            }
                        }
                    }
                    else if ((UIManager.instance.pref_month == month - 1) || ((month == 12) && UIManager.instance.pref_month == 1))
                    {
                        if ((day + (DateTime.DaysInMonth(time.Year, UIManager.instance.pref_month) - UIManager.instance.pref_day) >= 1))
                        {
                            UIManager.instance.pref_isDaily = 1;
                        }
                        else
                        {
                            UIManager.instance.pref_isDaily = 0;
                        }
                    }
                    else
                    {
                        // Months more than one apart always count as a new day.
                        UIManager.instance.pref_isDaily = 1;
                    }
                }
                else
                {
                    UIManager.instance.pref_isDaily = 1;
                }
            }



            // Checks success again so a failed request never opens the panel, even if pref_isDaily
            // was already 1.
            if (success && UIManager.instance.pref_isDaily == 1)
            {
                GameObject.Find("DailyRewardPanel").GetComponent<DailyRewardPanel>().panel.SetActive(true);
            }
        }
    }
}
