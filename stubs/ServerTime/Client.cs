// Stands in for the server-time client UTimeFun calls (Client.GetServerTime of the UTime asset):
// the replacement answers with this machine's clock, or with the error it met reading it.
using System;

namespace Assets.UTime
{
    public static class Client
    {
        public static void GetServerTime(Action<bool, string, DateTime> callback)
        {
            DateTime now;
            try
            {
                now = DateTime.Now;
            }
            catch (Exception e)
            {
                callback(false, e.Message, default(DateTime));
                return;
            }
            callback(true, null, now);
        }
    }
}
