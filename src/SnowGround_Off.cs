using UnityEngine;

/// <summary>
/// Trigger that clears its own SnowGround flag when the Paperbox-tagged hero enters; JumpHeight and
/// AniSpeed are plain values for other scripts to read.
/// </summary>
public class SnowGround_Off : MonoBehaviour {

    GameObject Paperbox;
    public bool SnowGround;
    public float JumpHeight = 800f;
    public float AniSpeed = 1f;
	// Use this for initialization
	void Start () {
        Paperbox = GameObject.Find("Mr.Paperbox");
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Paperbox")
        {
            SnowGround = false;
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
