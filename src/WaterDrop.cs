/*
 * Loops a falling drop. After SourceAniTime it falls at DropSpeed until its local y reaches
 * GroundY, then holds there with AniGround set for GroundAniTime and jumps back to its start
 * height. From y 0 with GroundY -5 and speed 1, one cycle lasts about 2 + 5 + 0.3 seconds.
 */
using UnityEngine;

public class WaterDrop : MonoBehaviour {

    public float DropSpeed = 1.0f;
    public float GroundY = -5f;
    bool isDrop;
    float OriginY;
    float i;
    bool isGround;
    public bool AniGround;
    public float SourceAniTime = 2f;
    public float GroundAniTime = 0.3f;
    // Use this for initialization
    void Start()
    {
        // OriginY is in local space, as it is restored as a local y.
        OriginY = transform.localPosition.y;
        isDrop = true;
        AniGround = false;
        
    }

    // Update is called once per frame
    void Update()
    {
        if (isDrop)
        {
            i = i + Time.deltaTime;
            if (i >= SourceAniTime)
            {
                transform.localPosition = new Vector2(transform.localPosition.x, transform.localPosition.y - DropSpeed * Time.deltaTime);
                // GroundY is compared with the local y, so it is measured in the parent's space.
                if (transform.localPosition.y <= GroundY)
                {
                    AniGround = true;
                    isGround = true;
                    isDrop = false;
                    i = 0;
                }
            }
        }
        if (isGround)
        {
            i = i + Time.deltaTime;
            if (i >= GroundAniTime)
            {
                transform.localPosition = new Vector2(transform.localPosition.x, OriginY);
                AniGround = false;
                isDrop = true;
                isGround = false;
                i = 0;
            }
        }
    }


}
