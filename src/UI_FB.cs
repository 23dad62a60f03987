/*
 * Opens a fixed web page through Application.OpenURL whenever Click is called.
 */
using UnityEngine;

public class UI_FB : MonoBehaviour {

    public void Click()
    {
        Application.OpenURL("https://www.facebook.com/samplegamepage/");
    }
}
