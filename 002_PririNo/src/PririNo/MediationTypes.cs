/*
 * Two mediation modes, Order and Weight, fixed at the values 0 and 1.
 */
using Il2CppDummyDll;
using UnityEngine;
using UnityEngine.Events;

namespace PririNo
{
    [TokenAttribute(Token="0x200005F")]
    public enum MediationTypes
    {
        [TokenAttribute(Token="0x400038F")]
        Order = 0,
        [TokenAttribute(Token="0x4000390")]
        Weight = 1,
    }
}
