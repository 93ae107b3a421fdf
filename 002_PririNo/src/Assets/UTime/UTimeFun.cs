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
                if (UIController.instance.pref_month != 0)
                {
                    if (UIController.instance.pref_month == month)
                    {
                        if (((day - UIController.instance.pref_day + ((month % 2 == 1) ? 31 : 30)) % (month % 2 == 1 ? 31 : 30)) >= 1)
                        {
                            UIController.instance.pref_isDaily = 1;
                        }
                        else
                        {
                            UIController.instance.pref_isDaily = 0;
                        }
                    }
                    else if ((UIController.instance.pref_month == month + 1) || ((month == 1) && UIController.instance.pref_month == 12))
                    {
                        {
                            if ((day + (((UIController.instance.pref_month % 2 == 1) ? 31 : 30) - UIController.instance.pref_day) >= 1))
                            {
                                UIController.instance.pref_isDaily = 1;
                            }
                            else
                            {
                                UIController.instance.pref_isDaily = 0;
                            }
                        }
                    }
                    else if ((UIController.instance.pref_month == month - 1) || ((month == 12) && UIController.instance.pref_month == 1))
                    {
                        if (((day - UIController.instance.pref_day + ((month % 2 == 1) ? 31 : 30)) % (month % 2 == 1 ? 31 : 30)) >= 1)
                        {
                            UIController.instance.pref_isDaily = 1;
                        }
                        else
                        {
                            UIController.instance.pref_isDaily = 0;
                        }
                    }
                    else
                    {
                        UIController.instance.pref_isDaily = 1;
                    }
                }
                else
                {
                    UIController.instance.pref_isDaily = 1;
                }
            }



            if (success && UIController.instance.pref_isDaily == 1)
            {
                GameObject.Find("DailyRewardPanel").GetComponent<DailyRewardPanel>().panel.SetActive(true);
            }
        }
    }
}
