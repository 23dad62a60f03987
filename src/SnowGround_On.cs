using UnityEngine;

/// <summary>
/// Trigger that sets its own SnowGround flag when the hero enters; the flag starts false and
/// nothing here ever clears it.
/// </summary>
public class SnowGround_On : MonoBehaviour {

    GameObject Paperbox;
    public bool SnowGround;
    public float JumpHeight = 600f;
    public float AniSpeed = 0.7f;
	// Use this for initialization
	void Start () {
        Paperbox = GameObject.Find("Mr.Paperbox");
        SnowGround = false;
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Paperbox")
        {
            SnowGround = true;


        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    

   
}
