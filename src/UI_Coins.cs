using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shows the current coin count, reread each frame so it reflects purchases right away.
/// </summary>
public class UI_Coins : MonoBehaviour {

    Text CoinsText;
    public int Coins;

	// Use this for initialization
	void Start () {
        // A Text component is needed on this same object.
        CoinsText = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
        Coins = PlayerData.control.PlayerCoins;
        CoinsText.text = Coins.ToString();
	}
}
