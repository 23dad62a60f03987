/*
 * Keeps the umbrella above Mr.Paperbox. It first drops at 5 units per second until its y reaches
 * the Paperbox y plus height, then eases toward that height each frame. Its x follows the Paperbox
 * until the umbrella reaches x -7.79, and EternalGlide instead pins it 2.5 above the Paperbox.
 */
using UnityEngine;

public class Umbrella : MonoBehaviour {

	public float height = 3.5f;
	public float heightDamping = 7.0f;
    bool StartDamp;
	public float originX;
	public bool EternalGlide;
	public bool stuck;
    bool flyIn = true;
    bool StartMove = true;


    GameObject UmbObj;
    GameObject PaperObj;
    Transform UmbTransform;
    Transform PaperTransform;

	/// <summary>
	/// Both objects are found by name in Awake so that Start can read their transforms.
	/// </summary>
	void Awake(){
        UmbObj = GameObject.Find("Umbrella");
        PaperObj = GameObject.Find("Mr.Paperbox");

	}



	void Start() {
        
        UmbTransform = UmbObj.transform;
        
        originX = UmbTransform.position.x;
		PaperTransform = PaperObj.transform;
		stuck = false;
		EternalGlide = false;
        StartDamp = false;
		flyIn = true;
        StartMove = true;


			
	}
	
	
	void Update(){
		
		float yPaper = PaperTransform.position.y + height; 
		float yUmb = UmbTransform.position.y;
        
		
        float flyInY = yUmb - Time.deltaTime * 5;
		
		// when umbrella go past the target position, the "StartDamp" would be enabled
		if (yUmb <= yPaper)
		{
            StartDamp = true;
            flyIn = false;
		}

		if (flyIn) {
			yUmb = flyInY;
		}
		if (StartDamp) {
			
			// At 60 frames per second with heightDamping 7 the factor is about 0.117, closing
			// roughly 12 percent of the remaining gap each frame.
			yUmb = Mathf.Lerp(yUmb,yPaper,heightDamping*Time.deltaTime);
			
		}

        if (StartMove)
        {
            originX = PaperObj.transform.position.x;
            if (UmbObj.transform.position.x >= -7.79f)
            {
                originX = -7.79f;
                StartMove = false;
            }
        }


		
		if (stuck == true) {
			// Lerp clamps its factor to 1, so this sets originX to the Paperbox x.
			originX = Mathf.Lerp(UmbObj.transform.position.x, PaperObj.transform.position.x, 3.0f);
		}
		
		if(EternalGlide == true){

			UmbTransform.position = new Vector2 (PaperTransform.position.x , PaperTransform.position.y + 2.5f);
            StartDamp = false;
		}
        else
        {
            UmbTransform.position = new Vector2(originX, yUmb);
            // Easing comes back after a glide, but not while the umbrella still flies in.
            StartDamp = !flyIn;
        }
	}
}
