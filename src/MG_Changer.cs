/*
 * When an object tagged Paperbox enters this trigger, destroys the three alternate middle-ground
 * objects and lifts the three city locators to world y 7, keeping each one's x.
 */
using UnityEngine;

public class MG_Changer : MonoBehaviour
{

    public GameObject AltMG_A;
    public GameObject AltMG_B;
    public GameObject AltMG_C;
    public GameObject CityMG_A_Locator;
    public GameObject CityMG_B_Locator;
    public GameObject CityMG_C_Locator;
    float XA;
    float XB;
    float XC;

    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.tag == "Paperbox")
        {
            Destroy(AltMG_A);
            Destroy(AltMG_B);
            Destroy(AltMG_C);
            // Each x is saved first, because a new Vector2 replaces the whole position and only y
            // should change.
            XA = CityMG_A_Locator.transform.position.x;
            XB = CityMG_B_Locator.transform.position.x;
            XC = CityMG_C_Locator.transform.position.x;
            CityMG_A_Locator.transform.position = new Vector2(XA, 7);
            CityMG_B_Locator.transform.position = new Vector2(XB, 7);
            CityMG_C_Locator.transform.position = new Vector2(XC, 7);
        }
    }
    void Update()
    {
    }
}
