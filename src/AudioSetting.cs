using UnityEngine;
using UnityEngine.Audio;

public class AudioSetting : MonoBehaviour
{
    //*************
    //Master Control
    //*************

    //Register control master number.
    public AudioMixer MasterMixer;

    //****************
    //Master Volume Setup
    //***************

    //Background volume changer.
    public void SetBGM(float BGMlv)
    {
        // The name must match a parameter exposed on MasterMixer; the value is passed through
        // unchanged.
        MasterMixer.SetFloat("BGM", BGMlv);
    }

    //Ambient volume changer.
    public void SetAmb(float Amblv)
    {
        MasterMixer.SetFloat("Amb", Amblv);
    }

    //SE volume changer.
    public void SetSFX(float SFXlv)
    {
        MasterMixer.SetFloat("SFX", SFXlv);
    }
}
