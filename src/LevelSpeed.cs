/*
 * Scrolls the level layers left at a speed that starts at zero and switches to GameSpeed once the
 * Mr.Paperbox object has moved into place. For the first waitTime seconds only the timer runs.
 * Then the paperbox moves right at GameSpeed until it reaches x -7.79, where it is clamped, and
 * from that frame every layer scrolls.
 */
using UnityEngine;

public class LevelSpeed : MonoBehaviour
{
    GameObject Layer_Game;
    GameObject Layer_BG;
    GameObject Layer_MG;
    GameObject Layer_Extra;
    GameObject Layer_Deco;
    GameObject Paperbox;
    GameObject Layer_Particle;
    public float gameSpeedInCode;
    public int FPS = 60;
    public bool ShowTime = true;
    public float GameSpeed = 7;
    public float waitTime = 3;
    public float IncreasePace = 5;
    public float SnowSpeed = 6.5f;
    float speed;
    float t;
    float i;
    float PaperboxPosition = -7.79f;
    bool isSmooth;
    bool isOnPosition;
    bool isPaperboxMoving;

    void Awake()
    {
        // Awake runs before any Start, so the frame cap is set before the level begins moving.
        Application.targetFrameRate = FPS;
    }
    void Start()
	{
        Layer_Game = GameObject.Find("Layer_Game");
        Layer_BG = GameObject.Find("Layer_BG");
        Layer_MG = GameObject.Find("Layer_MG");
        Layer_Extra = GameObject.Find("Layer_Extra");
        Layer_Deco = GameObject.Find("Layer_Deco");
        Paperbox = GameObject.Find("Mr.Paperbox");
        Layer_Particle = GameObject.Find("Layer_Particle");
        speed = GameSpeed;
        gameSpeedInCode = 0;
        isSmooth = false;
        isOnPosition = false;
        isPaperboxMoving = false;
    }

    void Update()
    {
        if (ShowTime == true)
        {
            print((int)Time.timeSinceLevelLoad);
        }

        // The layers move at different multiples of one speed to give depth. With GameSpeed 7,
        // Game, Deco and Particle move 7 units per second, BG about 1.17, MG 3.5 and Extra 14.
        // Each layer's y is forced to 0 every frame.
        Layer_Game.transform.position = new Vector2(Layer_Game.transform.position.x - gameSpeedInCode * Time.deltaTime, 0);
        Layer_Deco.transform.position = new Vector2(Layer_Deco.transform.position.x - gameSpeedInCode * Time.deltaTime, 0);
        Layer_BG.transform.position = new Vector2(Layer_BG.transform.position.x - ((gameSpeedInCode / 6) * Time.deltaTime), 0);
        Layer_MG.transform.position = new Vector2(Layer_MG.transform.position.x - ((gameSpeedInCode / 2) * Time.deltaTime), 0);
        Layer_Extra.transform.position = new Vector2(Layer_Extra.transform.position.x - ((gameSpeedInCode * 2) * Time.deltaTime), 0);
        Layer_Particle.transform.position = new Vector2(Layer_Particle.transform.position.x - gameSpeedInCode * Time.deltaTime, 0);

        // The timer stops once the paperbox is in place, so the entrance runs once per scene.
        if (!isOnPosition)
        {
            i += Time.deltaTime;
            if(i >= waitTime)
            {
                isPaperboxMoving = true;
            }
        }
        if(isPaperboxMoving == true)
        {
            Paperbox.transform.position = new Vector2(Paperbox.transform.position.x + GameSpeed * Time.deltaTime, Paperbox.transform.position.y);
            if (Paperbox.transform.position.x >= PaperboxPosition)
            {
                Paperbox.transform.position = new Vector2(PaperboxPosition, Paperbox.transform.position.y);
                isOnPosition = true;
                isPaperboxMoving = false;
            }
        }
        if(isOnPosition == true)
        {
            // Assigned every frame, so changing GameSpeed during play changes the scroll on the
            // next frame.
            gameSpeedInCode = GameSpeed;
        }
    }
}
