/*
 * On start, has the shared PlayerData.control load the saved data, then copies its Intro flag into
 * this component. PlayerInfo is a serializable set of save fields: basic settings, per-stage stats
 * and dog flags, and nine AddLife flags, with no behaviour of its own.
 */
using UnityEngine;
using System;

public class PlayerDataLoader : MonoBehaviour
{
    public bool Intro;

    void Start()
    {
        // Load runs before Intro is read, so the copied flag reflects the loaded data rather than
        // what was there before.
        PlayerData.control.Load();
        Intro = PlayerData.control.Intro;
    }
}

/// <summary>
/// Serializable lets a serializer write and read all of its public fields as one object; the class
/// has no methods.
/// </summary>
[Serializable]
class PlayerInfo
{
    // Basic
    public int PlayerCoins;
    /// <summary>
    /// Initializers give a new record progress 11, which is world 1, stage 1 in LevelReader's
    /// numbering, along with five lives and Intro on; all other fields start at 0 or false.
    /// </summary>
    public int PlayerLevel = 11;
    public int Life = 5;
    public bool Intro = true;
    public int Item;
    public float Volume_BGM;
    public float Volume_Amb;
    public float Volume_SFX;

    // Stats
    public int Stats_11;
    public int Stats_12;
    public int Stats_13;

    public int Stats_21;
    public int Stats_22;
    public int Stats_23;

    public int Stats_31;
    public int Stats_32;
    public int Stats_33;

    public int Stats_41;
    public int Stats_42;
    public int Stats_43;

    public int Stats_51;
    public int Stats_52;
    public int Stats_53;

    public int Stats_61;
    public int Stats_62;
    public int Stats_63;

    public int Stats_71;
    public int Stats_72;
    public int Stats_73;

    public int Stats_81;
    public int Stats_82;
    public int Stats_83;

    public int Stats_91;
    public int Stats_92;
    public int Stats_93;

    public int Stats_101;
    public int Stats_102;
    public int Stats_103;

    // Getting Dog.
    public bool Dog_11;
    public bool Dog_12;
    public bool Dog_13;

    public bool Dog_21;
    public bool Dog_22;
    public bool Dog_23;

    public bool Dog_31;
    public bool Dog_32;
    public bool Dog_33;

    public bool Dog_41;
    public bool Dog_42;
    public bool Dog_43;

    public bool Dog_51;
    public bool Dog_52;
    public bool Dog_53;

    public bool Dog_61;
    public bool Dog_62;
    public bool Dog_63;

    public bool Dog_71;
    public bool Dog_72;
    public bool Dog_73;

    public bool Dog_81;
    public bool Dog_82;
    public bool Dog_83;

    public bool Dog_91;
    public bool Dog_92;
    public bool Dog_93;

    public bool Dog_101;
    public bool Dog_102;
    public bool Dog_103;

    public bool AddLife_1;
    public bool AddLife_2;
    public bool AddLife_3;
    public bool AddLife_4;
    public bool AddLife_5;
    public bool AddLife_6;
    public bool AddLife_7;
    public bool AddLife_8;
    public bool AddLife_9;
}
