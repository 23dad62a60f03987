/*
 * Runs a three-item shop over the saved coins and equipped item. Start loads the item data and
 * marks the saved item's Active value as 2. Each Update turns a set Check flag into a purchase
 * that spends coins, equips that item and saves. It then writes the equipped item back from the
 * Active values: 1 writes item 0 and 2 writes the item's own number, and both save on every frame
 * they stay set.
 */
using UnityEngine;

public class UI_Item : MonoBehaviour {

    public bool CheckDryer;
    public bool CheckWing;
    public bool CheckBubble;

    public bool BoughtDryer;
    public bool BoughtWing;
    public bool BoughtBubble;

    /// <summary>
    /// Only 1 and 2 have an effect in Update; 0 leaves the saved item alone.
    /// </summary>
    public int ActiveDryer;
    public int ActiveWing;
    public int ActiveBubble;

    public int PriceDryer = 100;
    public int PriceWing = 200;
    public int PriceBubble = 300;

    int Coins;
    int Item;
	// Use this for initialization
	void Start () {
        // LoadItem runs before Item is read, so the Active values reflect the saved choice.
        PlayerData.control.LoadItem();
        CheckDryer = false;
        CheckWing = false;
        CheckBubble = false;

        BoughtDryer = false;
        BoughtWing = false;
        BoughtBubble = false;
        ActiveDryer = 0;
        ActiveWing = 0;
        ActiveBubble = 0;

        Item = PlayerData.control.Item;
        // An Item of 0, or any value above 3, leaves all three Active values at 0.
        if (Item == 1)
        {
            ActiveDryer = 2;
        }
        if (Item == 2)
        {
            ActiveWing = 2;
        }
        if (Item == 3)
        {
            ActiveBubble = 2;
        }
	}
	
	// Update is called once per frame
	void Update () {

        // Coins is read once per frame, so purchase requests set in the same frame are each
        // compared with the amount before any of them is spent.
        Coins = PlayerData.control.PlayerCoins;

        if (CheckDryer)
        {
            
            if (Coins >= PriceDryer)
            {
                PlayerData.control.Item = 1;
                PlayerData.control.PlayerCoins = PlayerData.control.PlayerCoins - PriceDryer;
                PlayerData.control.Save();
                PlayerData.control.SaveItem();
                BoughtDryer = true;
                CheckDryer = false;

                // Buying makes this item the only one with Active 2, which keeps it written back
                // by the blocks below.
                ActiveDryer = 2;
                ActiveWing = 0;
                ActiveBubble = 0;
                
            }
            else
            {
                // Lacking coins only clears the request; nothing is spent or saved.
                BoughtDryer = false;
                CheckDryer = false;
            }
        }
        if (ActiveDryer == 1)
        {
            PlayerData.control.Item = 0;
            PlayerData.control.Save();          //儲存被動道具啟動資料
            PlayerData.control.SaveItem();
        }
        if (ActiveDryer == 2)
        {
            PlayerData.control.Item = 1;
            PlayerData.control.Save();          //儲存被動道具啟動資料
            PlayerData.control.SaveItem();
        }

        if (CheckWing)
        {
            
            if (Coins >= PriceWing)
            {
                PlayerData.control.Item = 2;
                // With 250 coins and the wing priced at 200, a purchase leaves 50 coins and Item
                // 2.
                PlayerData.control.PlayerCoins = PlayerData.control.PlayerCoins - PriceWing;
                PlayerData.control.Save();
                PlayerData.control.SaveItem();
                BoughtWing = true;
                CheckWing = false;

                ActiveWing = 2;
                ActiveDryer = 0;
                ActiveBubble = 0;
                
            }
            else
            {
                BoughtWing = false;
                CheckWing = false;
            }
        }
        if (ActiveWing == 1)
        {
            PlayerData.control.Item = 0;
            PlayerData.control.Save();          //儲存被動道具啟動資料
            PlayerData.control.SaveItem();
        }
        if (ActiveWing == 2)
        {
            PlayerData.control.Item = 2;
            PlayerData.control.Save();          //儲存被動道具啟動資料
            PlayerData.control.SaveItem();
        }


        if (CheckBubble)
        {
            
            if (Coins >= PriceBubble)
            {
                PlayerData.control.Item = 3;
                PlayerData.control.PlayerCoins = PlayerData.control.PlayerCoins - PriceBubble;
                PlayerData.control.Save();
                PlayerData.control.SaveItem();
                BoughtBubble = true;
                CheckBubble = false;

                ActiveBubble = 2;
                ActiveDryer = 0;
                ActiveWing = 0;
                
            }
            else
            {
                BoughtBubble = false;
                CheckBubble = false;
            }
        }
        if (ActiveBubble == 1)
        {
            PlayerData.control.Item = 0;
            PlayerData.control.Save();          //儲存被動道具啟動資料
            PlayerData.control.SaveItem();
        }
        // The blocks run dryer, wing, bubble in that order, so when several Active values are set
        // the last one processed decides the saved Item; for example, Dryer 2 with Bubble 1 saves
        // 0.
        if (ActiveBubble == 2)
        {
            PlayerData.control.Item = 3;
            PlayerData.control.Save();          //儲存被動道具啟動資料
            PlayerData.control.SaveItem();
        }
	}
}
