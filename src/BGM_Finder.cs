using UnityEngine;
using UnityEngine.SceneManagement;

public class BGM_Finder : MonoBehaviour
{
    //If you go back to "First Stage", you will not hear the BGM anymore. This item make BGM start in "First Stage".
    public GameObject BGM;
    public bool OnOff = true;

    void Start()
    {
        // Needs an active "BGM_Player" at start, since GameObject.Find skips inactive objects.
        BGM = GameObject.Find("BGM_Player");
    }

    void Update()
    {
        if(OnOff == false)
        {
            // Checked every frame, so clearing OnOff at any time turns the BGM off.
            BGM.SetActive(false);
        }
    }


}
