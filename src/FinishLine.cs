using UnityEngine;

//This command will save everything when get the finish line.

public class FinishLine : MonoBehaviour
{
    void Start()
    {

    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Paperbox")
        {
            // Saves on every entry by the player, not only the first.
            PlayerData.control.Save();
        }
    }
}
