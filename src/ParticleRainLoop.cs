/*
 * Jumps the object 80 world units right whenever no camera renders it.
 */
using UnityEngine;

public class ParticleRainLoop : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
    void OnBecameInvisible()
    {
        transform.Translate(80, 0, 0, Space.World);
    }
}
