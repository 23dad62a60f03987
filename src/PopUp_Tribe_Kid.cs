using UnityEngine;

/// <summary>
/// Rises once from its start position by 2.05 units, then raises AnimationControl for whatever
/// drives its animation.
/// </summary>
public class PopUp_Tribe_Kid : MonoBehaviour
{

    public float UpSpeed = 8.0f;
    public float StartDelayTime;
    private bool isUp;
    public bool AnimationControl;
    private float i;
    float UpY;
	void Start () {
        AnimationControl = false;
        isUp = true;
        // UpY is in local space, as it is compared against localPosition in Update.
        UpY = transform.localPosition.y + 2.05f;
	}
	
	// Update is called once per frame
	void Update () {
        if (isUp)
        {
            i = i + Time.deltaTime;
            // The rise begins only after StartDelayTime seconds have built up, so several kids can
            // be staggered.
            if (i >= StartDelayTime)
            {
                transform.localPosition = new Vector2(transform.localPosition.x, transform.localPosition.y + UpSpeed * Time.deltaTime);
                if (transform.localPosition.y >= UpY)
                {
                    isUp = false;
                    AnimationControl = true;
                    i = 0;
                }
            }
        }
	}
}
