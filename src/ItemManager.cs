/*
 * Shows at most one item button, chosen by the saved item number, and writes that number back when
 * asked. Start loads the saved item before reading it, finds the three buttons by name and toggles
 * them. Update saves once each time SaveItem is raised, then lowers the flag.
 */
using UnityEngine;

public class ItemManager : MonoBehaviour
{
	public int ItemState;
    public bool SaveItem;
    public GameObject Run_Sprite;
    public GameObject MrB_Bubble;
	public SpriteRenderer Sprite;
    public SpriteRenderer SpriteBubble;
    GameObject Bubble;
    GameObject Dryer;
    GameObject Wing;

    void Start()
    {
        Sprite = Run_Sprite.GetComponent<SpriteRenderer>();
        SpriteBubble = MrB_Bubble.GetComponent<SpriteRenderer>();
        PlayerData.control.LoadItem();

        Bubble = GameObject.Find("Button_Bubble");
        Dryer = GameObject.Find("Button_Dryer");
        Wing = GameObject.Find("Button_Wing");

        ItemState = PlayerData.control.Item;

        // 0 hides all three buttons, 1 shows Dryer, 2 shows Wing and 3 shows Bubble; any other
        // value leaves each button as the scene set it.
        if(ItemState == 0)
        {
            this.Bubble.SetActive(false);
            Dryer.SetActive(false);
            Wing.SetActive(false);
        }
        if (ItemState == 1)
        {
            this.Bubble.SetActive(false);
            Dryer.SetActive(true);
            Wing.SetActive(false);
        }
        if (ItemState == 2)
        {
            this.Bubble.SetActive(false);
            Dryer.SetActive(false);
            Wing.SetActive(true);
        }
        if (ItemState == 3)
        {
            this.Bubble.SetActive(true);
            Dryer.SetActive(false);
            Wing.SetActive(false);
        }
    }

    void Update()
    {
        if (SaveItem)
        {
            PlayerData.control.Item = ItemState;
            PlayerData.control.SaveItem();
            SaveItem = false;
        }
    }
}
