/*
 * Moves the object back and forth along its local x, between two bounds set once in Start, at
 * MoveSpeed units per second. isLeft means heading right from the left bound and isRight means
 * heading left; AnimationControl is true while heading right.
 */
using UnityEngine;

public class LeftRightPlatform : MonoBehaviour
{
    public float MoveSpeed = 1;
    public float MoveRange = 5;
    public bool StartLeft;
    public bool StartRight;
    private float OriginX;
    private float LeftX;
    private float RightX;
    private bool isLeft;
    private bool isRight;
    public bool AnimationControl;

    void Start()
    {
        OriginX = transform.localPosition.x;

        // StartLeft wins if both flags are set. With OriginX 2 and MoveRange 5, StartLeft gives 2
        // to 7, StartRight gives -3 to 2, and neither gives -3 to 7.
        if(StartLeft == true)
        {
            LeftX = OriginX;
            RightX = OriginX + MoveRange;
            isLeft = true;
            AnimationControl = true;
        }
        else if(StartRight == true)
        {
            LeftX = OriginX - MoveRange;
            RightX = OriginX;
            isRight = true;
        }
        else
        {
            LeftX = OriginX - MoveRange;
            RightX = OriginX + MoveRange;
            isLeft = true;
            AnimationControl = true;
        }
    }

    void Update()
    {
        if (Time.timeScale == 0)
        {
            return;
        }

        if (isLeft)
        {
            transform.localPosition = new Vector2(transform.localPosition.x + MoveSpeed * Time.deltaTime, transform.localPosition.y);
            if (transform.localPosition.x >= RightX)
            {
                isRight = true;
                isLeft = false;
                AnimationControl = false;
            }
        }
        // This is not an else, so the frame that turns at RightX also runs this leftward step.
        // Neither bound is clamped, so x can pass a bound by one frame's step.
        if (isRight)
        {
            transform.localPosition = new Vector2(transform.localPosition.x - MoveSpeed * Time.deltaTime, transform.localPosition.y);
            if (transform.localPosition.x <= LeftX)
            {
                isLeft = true;
                isRight = false;
                AnimationControl = true;
            }
        }
    }
}
