using UnityEngine;

/// <summary>
/// While SaveOnOff is true, it writes Life into PlayerData and saves again on every frame.
/// </summary>
public class UI_Button_Map : MonoBehaviour {

    public int Life;
    public bool SaveOnOff;
	// Use this for initialization
	void Start () {
        SaveOnOff = false;
	}
	
	// Update is called once per frame
	void Update () {
        if (SaveOnOff)
        {
            PlayerData.control.Life = Life;
            PlayerData.control.Save();
        }
	}
}
