/*
 * Moves a platform between DownY and UpY in local space at MoveSpeed, pausing WaitTime at each
 * end. isUp means waiting at the top and then descending; isDown means waiting at the bottom and
 * then rising. AnimationControl is true from arriving at the bottom until arriving at the top.
 */
using UnityEngine;

public class UpDownPlatform : MonoBehaviour {

    bool isUp;
    bool isDown;
    public bool GoUp;
    public float MoveSpeed = 1.0f;
    public float MoveRange = 5.0f;
    float OriginY;
    float UpY;
    float DownY;
    public bool AnimationControl;
    public float WaitTime = 1.0f;
    float i;
	void Start () {
        OriginY = transform.localPosition.y;

        if (GoUp)
        {
            // With MoveRange 5 and MoveSpeed 1, each leg takes 5 seconds after a 1-second wait.
            UpY = OriginY + MoveRange;
            DownY = OriginY;
            // With GoUp the platform starts at the bottom of its range, in isDown, which moves
            // upward first.
            isDown = true;
            AnimationControl = true;
        }
        else
        {
            UpY = OriginY;
            DownY = OriginY - MoveRange;
            isUp = true;
        }
	}
	
	// Update is called once per frame
	void Update () {
        if (Time.timeScale == 0)
        {
            return;
        }
        if (isUp)
        {
            i = i + Time.deltaTime;
            if (i >= WaitTime)
            {
                transform.localPosition = new Vector2(transform.localPosition.x, transform.localPosition.y - MoveSpeed * Time.deltaTime);
                // Positions are not clamped at the ends, so the platform can pass a limit by up to
                // one frame's step.
                if (transform.localPosition.y <= DownY)
                {
                    isDown = true;
                    isUp = false;
                    AnimationControl = true;
                    i = 0;
                }
            }
        }

        if (isDown)
        {
            i = i + Time.deltaTime;
            if (i >= WaitTime)
            {
                transform.localPosition = new Vector2(transform.localPosition.x, transform.localPosition.y + MoveSpeed * Time.deltaTime);
                if (transform.localPosition.y >= UpY)
                {
                    isUp = true;
                    isDown = false;
                    AnimationControl = false;
                    i = 0;
                }
            }
        }
	}
}
