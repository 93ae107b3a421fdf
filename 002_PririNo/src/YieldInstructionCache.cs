using System.Collections.Generic;
using UnityEngine;

//같은 시간의 WaitForSeconds를 매번 새로 만들지 않도록 하나씩 보관
public static class YieldInstructionCache
{
    static readonly Dictionary<float, WaitForSeconds> waits = new Dictionary<float, WaitForSeconds>();

    public static WaitForSeconds WaitForSeconds(float seconds)
    {
        WaitForSeconds wait;
        if (!waits.TryGetValue(seconds, out wait))
        {
            wait = new WaitForSeconds(seconds);
            waits.Add(seconds, wait);
        }
        return wait;
    }
}
