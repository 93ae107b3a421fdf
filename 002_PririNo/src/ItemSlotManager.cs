/*
 * Immunity flag shared through instance, which Awake sets.
 */
using UnityEngine;

public class ItemSlotManager : MonoBehaviour
{
    public static ItemSlotManager instance;
    public bool isImmunity;     //무적 시간 중

    void Awake()
    {
        instance = this;
    }
}
