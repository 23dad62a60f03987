/*
 * Destroys its game object once no camera renders it any more.
 */
using UnityEngine;

public class Visibility : MonoBehaviour {
    void OnBecameInvisible()
    {
        Destroy(gameObject);
    }
}
