/*
 * Sets Unity's target frame rate to FPS, 30 by default, on Awake.
 */
using UnityEngine;

public class FPS_Limit : MonoBehaviour
{
    public int FPS = 30;

    void Awake()
    {
        //Frame restriction
        Application.targetFrameRate = FPS;
    }
}
