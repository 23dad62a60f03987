/*
 * Drifts an object up toward y = 1 for half a second, then bobs it between DownY and UpY in fixed
 * steps of MoveSpeed per frame, pausing 0.15 s at each turn.
 */
using UnityEngine;

public class Bubble : MonoBehaviour
{
    private bool isUp;
    private bool isDown;
    private bool isInto;
    //i is the timer for the up and down.
    private float CurrentHeight;
    private float i;
    public float UpY = 0.7f;
    public float DownY = -0.7f;
    public float MoveSpeed = 0.03f;

    void Start()
    {
        CurrentHeight = transform.position.y;
        isInto = true;
    }

    void Update()
    {
        // Steps are not scaled by deltaTime, so this return is what halts the bob while the game
        // is paused.
        if (Time.timeScale == 0)
        {
            return;
        }

        if (isInto == true)
        {
            CurrentHeight = Mathf.Lerp(CurrentHeight, 1f, 5f * Time.deltaTime);
            transform.position = new Vector2(transform.position.x, CurrentHeight);

            i += Time.deltaTime;
            // i is not reset here, so the isDown phase below starts moving on this same frame.
            if (i >= 0.5f)
            {
                isInto = false;
                isDown = true;
            }
        }

        if (isUp == true)
        {
            i += Time.deltaTime;


            // Falls by MoveSpeed each frame until localPosition.y reaches DownY, then hands over
            // to isDown with a fresh 0.15 s wait.
            if (i >= 0.15)
            {
                transform.localPosition = new Vector2(transform.localPosition.x, transform.localPosition.y - MoveSpeed);

                if (transform.localPosition.y <= DownY)
                {
                    isDown = true;
                    isUp = false;
                    i = 0;
                }
            }
        }

        if (isDown == true)
        {
            i += Time.deltaTime;

            if (i >= 0.15)
            {
                transform.localPosition = new Vector2(transform.localPosition.x, transform.localPosition.y + MoveSpeed);
                if (transform.localPosition.y >= UpY)
                {
                    isUp = true;
                    isDown = false;
                    i = 0;
                }
            }
        }
    }




}
