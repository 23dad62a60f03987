/*
 * Copies the stored life count into Life once, at start.
 */
using UnityEngine;

public class LifeReset : MonoBehaviour
{
    public int Life;

    void Start()
    {
        Life = PlayerData.control.Life;
    }
}
