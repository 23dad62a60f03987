/*
 * Copies, once at start, the saved Dog flag that matches CurrentLevel from PlayerData.control into
 * StrayDogOnOff. CurrentLevel is read as world times ten plus stage, so 32 selects Dog_32. The
 * flag is not reread, so changes to the saved data after Start are not reflected here.
 */
using UnityEngine;

public class StrayDogManager : MonoBehaviour {
    /*
     * Level_11 = Dog_11
     * Level_12 = Dog_12
     * Level_13 = Dog_13
     * Level_21 = Dog_21
     * Level_22 = Dog_22
     * Level_23 = Dog_23
     * Level_31 = Dog_31
     * Level_32 = Dog_32
     * Level_33 = Dog_33
     * Level_41 = Dog_41
     * Level_42 = Dog_42
     * Level_43 = Dog_43
     * Level_51 = Dog_51
     * Level_52 = Dog_52
     * Level_53 = Dog_53
     * Level_61 = Dog_61
     * Level_62 = Dog_62
     * Level_63 = Dog_63
     * Level_71 = Dog_71
     * Level_72 = Dog_72
     * Level_73 = Dog_73
     * Level_81 = Dog_81
     * Level_82 = Dog_82
     * Level_83 = Dog_83
     * Level_91 = Dog_91
     * Level_92 = Dog_92
     * Level_93 = Dog_93
     * */
    public int CurrentLevel;
    /// <summary>
    /// Keeps its inspector or default value when CurrentLevel matches none of the codes below, for
    /// example 14 or 0.
    /// </summary>
    public bool StrayDogOnOff;
	// Use this for initialization
	void Start () {
        // The checks are separate ifs rather than else-ifs, but each compares against a different
        // constant, so at most one of them assigns. When one matches, PlayerData.control must
        // already be set by the time this Start runs.
        if (CurrentLevel == 11)
        {
            // The saved value is only read here; this class never writes back to PlayerData.
            StrayDogOnOff = PlayerData.control.Dog_11;
        }
        if (CurrentLevel == 12)
        {
            StrayDogOnOff = PlayerData.control.Dog_12;
        }
        if (CurrentLevel == 13)
        {
            StrayDogOnOff = PlayerData.control.Dog_13;
        }
        if (CurrentLevel == 21)
        {
            StrayDogOnOff = PlayerData.control.Dog_21;
        }
        if (CurrentLevel == 22)
        {
            StrayDogOnOff = PlayerData.control.Dog_22;
        }
        if (CurrentLevel == 23)
        {
            StrayDogOnOff = PlayerData.control.Dog_23;
        }
        if (CurrentLevel == 31)
        {
            StrayDogOnOff = PlayerData.control.Dog_31;
        }
        if (CurrentLevel == 32)
        {
            StrayDogOnOff = PlayerData.control.Dog_32;
        }
        if (CurrentLevel == 33)
        {
            StrayDogOnOff = PlayerData.control.Dog_33;
        }
        if (CurrentLevel == 41)
        {
            StrayDogOnOff = PlayerData.control.Dog_41;
        }
        if (CurrentLevel == 42)
        {
            StrayDogOnOff = PlayerData.control.Dog_42;
        }
        if (CurrentLevel == 43)
        {
            StrayDogOnOff = PlayerData.control.Dog_43;
        }
        if (CurrentLevel == 51)
        {
            StrayDogOnOff = PlayerData.control.Dog_51;
        }
        if (CurrentLevel == 52)
        {
            StrayDogOnOff = PlayerData.control.Dog_52;
        }
        if (CurrentLevel == 53)
        {
            StrayDogOnOff = PlayerData.control.Dog_53;
        }

        // Worlds six to nine follow the same three-stage pattern.
        if (CurrentLevel == 61)
        {
            StrayDogOnOff = PlayerData.control.Dog_61;
        }
        if (CurrentLevel == 62)
        {
            StrayDogOnOff = PlayerData.control.Dog_62;
        }
        if (CurrentLevel == 63)
        {
            StrayDogOnOff = PlayerData.control.Dog_63;
        }
        if (CurrentLevel == 71)
        {
            StrayDogOnOff = PlayerData.control.Dog_71;
        }
        if (CurrentLevel == 72)
        {
            StrayDogOnOff = PlayerData.control.Dog_72;
        }
        if (CurrentLevel == 73)
        {
            StrayDogOnOff = PlayerData.control.Dog_73;
        }
        if (CurrentLevel == 81)
        {
            StrayDogOnOff = PlayerData.control.Dog_81;
        }
        if (CurrentLevel == 82)
        {
            StrayDogOnOff = PlayerData.control.Dog_82;
        }
        if (CurrentLevel == 83)
        {
            StrayDogOnOff = PlayerData.control.Dog_83;
        }
        if (CurrentLevel == 91)
        {
            StrayDogOnOff = PlayerData.control.Dog_91;
        }
        if (CurrentLevel == 92)
        {
            StrayDogOnOff = PlayerData.control.Dog_92;
        }
        if (CurrentLevel == 93)
        {
            StrayDogOnOff = PlayerData.control.Dog_93;
        }
        // The codes 101 to 103 go beyond the pairing list in the block comment above and read the
        // Dog_101 to Dog_103 flags.
        if (CurrentLevel == 101)
        {
            StrayDogOnOff = PlayerData.control.Dog_101;
        }
        if (CurrentLevel == 102)
        {
            StrayDogOnOff = PlayerData.control.Dog_102;
        }
        if (CurrentLevel == 103)
        {
            StrayDogOnOff = PlayerData.control.Dog_103;
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
