/*
 * Holds a Bounciness value, default 1000; Start is empty.
 */
using UnityEngine;

public class BouncyPlatform : MonoBehaviour
{
    public float Bounciness = 1000f;

    void Start()
    {

    }
}
