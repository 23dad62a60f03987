using UnityEngine;

//Finish action at the last level. Like FinishStopper.cs, but there is no save action.
public class FinishStopperEnding : MonoBehaviour
{
    //*************
    //Appearance Changer
    //************

    public float UmbrellaX = 0;
    public float UmbrellaHeight = 0;

    //Mr.Paperbox position control
    GameObject Paperbox;

    bool isStop;
    bool isFly;
    bool isForward;

    float OriginSpeed;
    float PaperboxSpeed;
    //Count for stop paperbox
    float t;
    

    //the speed will decrease after getting the finish line.
    public float GameSpeed = 7;
    //The pace of decreasing speed.
    public float DecreasePace = 5;

    void Start()
    {
        //player cordinate
        Paperbox = GameObject.Find("Mr.Paperbox");

        //guard variables
        OriginSpeed = GameSpeed;

        //initialize everything
        isStop = false;
        isFly = false;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Paperbox")
        {
            //Flag break
            isFly = true;
            isStop = true;
            isForward = true;
        }
    }

    void Update()
    {
        
        // isForward is never cleared, so the push goes on at OriginSpeed after the slowdown ends.
        if(isForward == true)
        {
            Paperbox.transform.position = new Vector2(Paperbox.transform.position.x + PaperboxSpeed * Time.deltaTime, Paperbox.transform.position.y);
        }

        if (isStop == true)
        {
            t = Time.deltaTime * DecreasePace;
            GameSpeed -= t;
            // GameSpeed plus PaperboxSpeed stays equal to OriginSpeed; with defaults GameSpeed
            // reaches 0 after 7/5 = 1.4 s.
            PaperboxSpeed = OriginSpeed - GameSpeed;

            if (GameSpeed <= 0)
            {
                GameSpeed = 0;
                PaperboxSpeed = OriginSpeed;
                isStop = false;
            }
        }

        if (isFly == true)
        {
            // The umbrella starts climbing from at least 3.5.
            if (UmbrellaHeight <= 3.5)
            {
                UmbrellaHeight = 3.5f;
            }

            // Climbs at half the push speed, as in FinishStopper.
            UmbrellaHeight += PaperboxSpeed * Time.deltaTime / 2f;

            if (UmbrellaHeight >= 15)
            {
                UmbrellaHeight = 15;

                isFly = false;
            }
        }
    }
}
