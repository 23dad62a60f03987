using UnityEngine;

//Turn off the "Do you want to watch the intro?" sentence. If you do not want to use the intro, delte this file and change adress. (Content>First Level Script>Prologue BG 0)
public class IntroOff : MonoBehaviour
{
    void Start()
    {
        // Cleared and saved every time this object starts.
        PlayerData.control.Intro = false;
        PlayerData.control.Save();
    }
}
