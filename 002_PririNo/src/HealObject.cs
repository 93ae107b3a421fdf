/*
 * Heal fragment; Dest removes its whole GameObject, not only this component.
 */
using UnityEngine;

//회복 파편
public class HealObject : MonoBehaviour
{
    public void Dest()
    {
        Destroy(gameObject);
    }
}
