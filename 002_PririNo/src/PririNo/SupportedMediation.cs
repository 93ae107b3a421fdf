/*
 * Two mediation kinds, order-based and percent-based, numbered 0 and 1.
 */
using Il2CppDummyDll;
using UnityEngine;

namespace PririNo
{
    [TokenAttribute(Token="0x2000053")]
    public enum SupportedMediation
    {
        [TokenAttribute(Token="0x4000357")]
        OrderMediation = 0,
        [TokenAttribute(Token="0x4000358")]
        PercentMediation = 1,
    }
}
