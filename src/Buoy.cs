/*
 * Sinks a platform while the object tagged Paperbox stands on it and floats it back to its start
 * height once he leaves, playing a sound on contact.
 */
using UnityEngine;

public class Buoy : MonoBehaviour
{
    //buoy positions (original Y & targeted Y)
    private float OriginY;
    private float TargetY;

    //buoy move judge
    private bool isDown;
    private bool isUp;

    //get sounds
    private AudioSource SFX;

    void Start()
    {
        isDown = false;
        isUp = false;
        OriginY = transform.position.y;
        // Sinking stops 2 units below the height at Start, e.g. from y = 5 down to y = 3.
        TargetY = OriginY - 2f;

        SFX = GetComponent<AudioSource>();
    }

    //when trigger
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Paperbox")
        {
            isDown = true;
            // Stepping back on ends any rise, so it only sinks under him.
            isUp = false;
            SFX.enabled = true;
        }
    }

    //when leave
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "Paperbox")
        {
            isDown = false;
            isUp = true;
        }
    }

    void Update()
    {
        if (isDown == true)
        {
            // Sinks at 3 units per second, so the full 2 units take about 0.67 s; rising at 2
            // units per second takes 1 s.
            transform.position = new Vector2(transform.position.x, transform.position.y - 3f * Time.deltaTime);

            if (transform.position.y <= TargetY)
            {
                isDown = false;
            }
        }

        if (isUp == true)
        {
            transform.position = new Vector2(transform.position.x, transform.position.y + 2f * Time.deltaTime);

            if (transform.position.y >= OriginY)
            {
                isUp = false;
            }
        }
    }
}
