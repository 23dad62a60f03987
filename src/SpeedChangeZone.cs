/*
 * Ramps GameSpeed toward ChangeSpeed while speedUP is set, and back to the starting speed while
 * speedDown is set, at ChangePace units per second. It clears each flag when its limit is reached;
 * for example, going from 8 to 10 at 2.5 per second takes 0.8 seconds.
 */
using UnityEngine;

public class SpeedChangeZone : MonoBehaviour {

    public bool speedUP;
    public bool speedDown;
    float OriginSpeed;
    public float GameSpeed = 8f;
    public float ChangeSpeed = 10f;
    public float ChangePace = 2.5f;
    float TargetSpeed;
    float t;
    public float AniSpeed = 1.3f;

    // Use this for initialization
    void Start()
    {
        // The inspector value of GameSpeed at start becomes the floor that speedDown returns to.
        OriginSpeed = GameSpeed;
        TargetSpeed = ChangeSpeed;
        speedUP = false;
        speedDown = false;

    }

    
	// Update is called once per frame
	void Update () {
        if (speedUP)
        {
            t = Time.deltaTime * ChangePace;
            GameSpeed = GameSpeed + t;
            if (GameSpeed >= TargetSpeed)
            {
                // Clamping removes the overshoot of the last frame's step.
                GameSpeed = TargetSpeed;
                speedUP = false;
            }

        }
        if (speedDown)
        {
            t = Time.deltaTime * ChangePace;
            GameSpeed = GameSpeed - t;
            if (GameSpeed <= OriginSpeed)
            {
                GameSpeed = OriginSpeed;
                speedDown = false;
            }
        }
	}
}
