/*
 * A component whose Start does nothing and that holds no state.
 */
using UnityEngine;

public class ParticleManager : MonoBehaviour
{
   

    void Start()
    {
        
    }
}
