/*
 * When an object tagged Paperbox enters this trigger, swaps backgrounds: the three ambient sprites
 * are hidden and the three city sprites are lined up and shown.
 */
using UnityEngine;

public class BG_Changer : MonoBehaviour
{
    public GameObject AltBG;   //Ambient BG
    public GameObject AltBG1;
    public GameObject AltBG2;

    public GameObject CityBG;    //City BG
    public GameObject CityBG1;
    public GameObject CityBG2;

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Paperbox")
        {
            AltBG.GetComponent<SpriteRenderer>().enabled = false;
            AltBG1.GetComponent<SpriteRenderer>().enabled = false;
            AltBG2.GetComponent<SpriteRenderer>().enabled = false;

            CityBG.transform.position = new Vector2(0, 0);
            // World positions x = 0, 26.67 and 53.34 at y = 0, so the three city pieces sit 26.67
            // units apart.
            CityBG1.transform.position = new Vector2(26.67f  * 1, 0);
            CityBG2.transform.position = new Vector2(26.67f  * 2, 0);


            CityBG.GetComponent<SpriteRenderer>().enabled = true;
            CityBG1.GetComponent<SpriteRenderer>().enabled = true;
            CityBG2.GetComponent<SpriteRenderer>().enabled = true;
        }
    }

    void Update()
    {

    }
}
