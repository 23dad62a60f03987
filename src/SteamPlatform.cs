/*
 * Lifts MrB on its first trigger contact with a Paperbox-tagged collider, then keeps it bobbing.
 * Below SteamTop, MrB rises at SteamPower until it reaches DownY. From there the isDown phase
 * raises it to UpY and the isUP phase lowers it back, both at ShakePace, so the phase names are
 * the reverse of the motion.
 */
using UnityEngine;

public class SteamPlatform : MonoBehaviour {

    public GameObject MrB;
    public float SteamPower = 10f;
    public float SteamTop;
    public float ShakeDistance = 0.4f;
    float UpY;
    float DownY;
    public float ShakePace = 3.0f;
    bool isUP;
    bool isDown;

    public bool Big;
    bool isInto;
    float CurrentHeight;
    float i;
    bool First;
    bool Above;
    
    // Use this for initialization
    void Start()
    {
        isInto = false;
        // The bob band is SteamTop plus or minus ShakeDistance; with SteamTop 5 and ShakeDistance
        // 0.4 it spans 4.6 to 5.4, and at ShakePace 3 each half swing takes about 0.27 seconds.
        UpY = SteamTop + ShakeDistance;
        DownY = SteamTop - ShakeDistance;
        First = true;
        Above = false;
    }

   
    void OnTriggerEnter2D(Collider2D other)
    {
        // First makes this fire once per instance, so later entries change nothing.
        if (other.gameObject.tag == "Paperbox" && First)
        {
            isInto = true;
            CurrentHeight = MrB.transform.position.y;
            if (CurrentHeight >= SteamTop)
            {
                // When MrB enters at or above SteamTop it is not lifted, and because it is then
                // already above DownY, the next Update snaps it down to DownY.
                Above = true;
            }
            First = false;

        }
    }

	// Update is called once per frame
	void Update () {
        if (Time.timeScale == 0)
        {
            return;
        }

        if (isInto)
        {

            if (Above != true)
            {
                MrB.transform.position = new Vector2(MrB.transform.position.x, MrB.transform.position.y + SteamPower * Time.deltaTime);
            }
            if (MrB.transform.position.y >= DownY)
            {
                MrB.transform.position = new Vector2(MrB.transform.position.x, DownY);
                isInto = false;
                isDown = true;
                i = 0;
            }
        }
        if (isUP)
        {
            MrB.transform.position = new Vector2(MrB.transform.position.x, MrB.transform.position.y - ShakePace * Time.deltaTime);
            if (MrB.transform.position.y <= DownY)
            {
                MrB.transform.position = new Vector2(MrB.transform.position.x, DownY);
                isDown = true;
                isUP = false;
                i = 0;
            }
        }

        if (isDown)
        {
            MrB.transform.position = new Vector2(MrB.transform.position.x, MrB.transform.position.y + ShakePace * Time.deltaTime);
            if (MrB.transform.position.y >= UpY)
            {
                MrB.transform.position = new Vector2(MrB.transform.position.x, UpY);
                isUP = true;
                isDown = false;
                i = 0;
            }
        }
	}
}
