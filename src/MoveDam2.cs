/*
 * Slides the object left along local x, MoveDamSpeed units per second.
 */
using UnityEngine;

public class MoveDam2 : MonoBehaviour
{
    public float MoveDamSpeed = 1;

    void Start()
    {
    }

    void Update()
    {
        transform.localPosition = new Vector2(transform.localPosition.x - MoveDamSpeed * Time.deltaTime, transform.localPosition.y);
    }


}
