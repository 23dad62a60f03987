/*
 * Start negates both speeds once, so the default 3 becomes -3.
 */
using UnityEngine;

public class MoveDam : MonoBehaviour
{
    public float MoveDamSpeed = 3;
    public float MovdDamSpeedBouncy;

    void Start()
    {
        MoveDamSpeed = -MoveDamSpeed;
        MovdDamSpeedBouncy = -MovdDamSpeedBouncy;
    }

    void Update()
    {

    }


}
