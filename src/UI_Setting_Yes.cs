/*
 * Loads the saved BGM, ambient and effect volumes at start. When SaveSetting is set, it writes the
 * three fields back, saves them once and clears the flag.
 */
using UnityEngine;

public class UI_Setting_Yes : MonoBehaviour {

    public bool SaveSetting;
    public float BGM;
    public float Amb;
    public float SFX;
	// Use this for initialization
	void Start () {
        PlayerData.control.LoadSetting();
        BGM = PlayerData.control.Volume_BGM;
        Amb = PlayerData.control.Volume_Amb;
        SFX = PlayerData.control.Volume_SFX;
	}
	
	// Update is called once per frame
	void Update () {
	    // Clearing the flag afterwards limits this to one save per request.
	    if(SaveSetting)
        {
            PlayerData.control.Volume_BGM = BGM;
            PlayerData.control.Volume_Amb = Amb;
            PlayerData.control.Volume_SFX = SFX;
            PlayerData.control.SaveSetting();
            SaveSetting = false;
        }
	}
}
