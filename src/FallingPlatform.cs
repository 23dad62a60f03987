using UnityEngine;

public class FallingPlatform : MonoBehaviour
{
    //judge of falling or not
    private bool isFalling;

    //number of decreasing y
    private float downSpeed;

    //SFX
    private AudioSource SFX;

    //That which FallingPace is smaller, the platform will falling slower.
    public float FallingPace = 1F;

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Paperbox")
        {
            isFalling = true;
            //get breaking sounds
            SFX = GetComponent<AudioSource>();
        }
    }

    void Update()
    {
        //when fall
        if (isFalling == true)
        {
            //play sounds
            SFX.enabled = true;

            //platform gp down
            downSpeed += Time.deltaTime;
            // downSpeed grows with elapsed time, so the fall accelerates: at FallingPace 1 it
            // drops t²/2 units, e.g. 2 units after 2 s.
            transform.position = new Vector2(transform.position.x, transform.position.y - downSpeed * Time.deltaTime * FallingPace);
        }
    }
}
