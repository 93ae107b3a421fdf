// Stands in for the server-time client UTimeFun calls (Client.GetServerTime of the UTime asset):
// the replacement answers with this machine's clock.
using System;

namespace Assets.UTime
{
    public static class Client
    {
        public static void GetServerTime(Action<bool, string, DateTime> callback)
        {
            callback(true, null, DateTime.Now);
        }
    }
}
