using UnityEngine;

public class CheckPoint : MonoBehaviour
{
    //Layer
    public GameObject Layer_Game;
    public GameObject Layer_Deco;

    //When get checkpoint, new x cordinate will be added to the original X cordinate. X cordinate is the walking value. The more it be, the more you walk to the right side.
    public float X = 0;

    /// <summary>
    /// Both layers are found by name, replacing Inspector values; each is null if no active object
    /// has that name.
    /// </summary>
    void Start()
    {

        //Layer cordinate
        Layer_Game = GameObject.Find("Layer_Game");
        Layer_Deco = GameObject.Find("Layer_Deco");
    }

    void Update()
    {
    }
}
