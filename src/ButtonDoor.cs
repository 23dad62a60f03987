/*
 * Moves the object along local y from the first frame, down when reverse is set.
 */
using UnityEngine;

public class ButtonDoor : MonoBehaviour
{
    private float upSpeed;
    public bool reverse = false;
    public float upPace = 1F;

    void Start()
    {
        
    }

    void Update()
    {
        // upSpeed grows one per second, so after 2 s the door moves 2 × upPace units per second.
        upSpeed += Time.deltaTime;
        if(reverse == true)
        {
            transform.localPosition = new Vector2(transform.localPosition.x, transform.localPosition.y - upSpeed * Time.deltaTime * upPace);
        }
        else
        {
            transform.localPosition = new Vector2(transform.localPosition.x, transform.localPosition.y + upSpeed * Time.deltaTime * upPace);
        }
    }
}
