using UnityEngine;

/// <summary>
/// Reports a press that begins on a collider tagged TouchZone, and a cancelled touch; both flags
/// last only for the frame they are set in.
/// </summary>
public class TouchSensor : MonoBehaviour {
    RaycastHit Hit;
    public bool isTouch;
    public bool isCancle;

    bool FirstTouch = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        


        int FingerCount = Input.touchCount;
        // FingerCount becomes the index of the newest touch, so -1 means no fingers are down.
        FingerCount = FingerCount - 1;
        if (FingerCount < 0)
        {
            isTouch = false;
            isCancle = false;
            return;
        }
        // The ray uses the newest touch's position, as the phase below is read from it.
        Touch finger = Input.GetTouch(FingerCount);


        isTouch = false;  
        isCancle = false; 

        // After one hit, further presses are ignored until an Ended or Canceled phase rearms
        // FirstTouch.
        if (FirstTouch)
        {
            if (Input.GetTouch(FingerCount).phase == TouchPhase.Began)
            {
                Ray myRay = Camera.main.ScreenPointToRay(finger.position);
                // Physics.Raycast is the 3D query, so the TouchZone needs a 3D collider.
                if (Physics.Raycast(myRay, out Hit))
                {
                    if (Hit.transform.tag == "TouchZone")
                    {
                        isTouch = true;
                        isCancle = false;
                        FirstTouch = false;
                    }
                }

            }
        }

        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(FingerCount).phase == TouchPhase.Canceled)
            {
                isTouch = false;
                isCancle = true;
                FirstTouch = true;
            }
            if (Input.GetTouch(FingerCount).phase == TouchPhase.Ended)
            {
                FirstTouch = true;
            }
        }
        


	}
}
