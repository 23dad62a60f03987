/*
 * Copies thirty integer values from PlayerData.control into this component's own public fields
 * when Start runs. The field names pair one-to-one with the source, from Stats_11 through
 * Stats_103. The copy happens only once, so later changes to the shared PlayerData values are not
 * reflected here unless Start logic is re-run.
 */
using UnityEngine;

public class StatsReader : MonoBehaviour {

    /// <summary>
    /// Fields follow a two-part suffix pattern, a leading group number 1 to 10 followed by 1 to 3,
    /// giving ten groups of three; each one mirrors the PlayerData field of the same name.
    /// </summary>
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

    /// <summary>
    /// Unity calls Start once, before the first Update. PlayerData.control must already exist by
    /// then. Ints are copied by value, so these fields become independent snapshots.
    /// </summary>
    void Start() {
        Stats_11 = PlayerData.control.Stats_11;
        Stats_12 = PlayerData.control.Stats_12;
        Stats_13 = PlayerData.control.Stats_13;
        Stats_21 = PlayerData.control.Stats_21;
        Stats_22 = PlayerData.control.Stats_22;
        Stats_23 = PlayerData.control.Stats_23;
        Stats_31 = PlayerData.control.Stats_31;
        Stats_32 = PlayerData.control.Stats_32;
        Stats_33 = PlayerData.control.Stats_33;
        Stats_41 = PlayerData.control.Stats_41;
        Stats_42 = PlayerData.control.Stats_42;
        Stats_43 = PlayerData.control.Stats_43;
        Stats_51 = PlayerData.control.Stats_51;
        Stats_52 = PlayerData.control.Stats_52;
        Stats_53 = PlayerData.control.Stats_53;
        Stats_61 = PlayerData.control.Stats_61;
        Stats_62 = PlayerData.control.Stats_62;
        Stats_63 = PlayerData.control.Stats_63;
        Stats_71 = PlayerData.control.Stats_71;
        Stats_72 = PlayerData.control.Stats_72;
        Stats_73 = PlayerData.control.Stats_73;
        Stats_81 = PlayerData.control.Stats_81;
        Stats_82 = PlayerData.control.Stats_82;
        Stats_83 = PlayerData.control.Stats_83;
        Stats_91 = PlayerData.control.Stats_91;
        Stats_92 = PlayerData.control.Stats_92;
        Stats_93 = PlayerData.control.Stats_93;
        Stats_101 = PlayerData.control.Stats_101;
        Stats_102 = PlayerData.control.Stats_102;
        Stats_103 = PlayerData.control.Stats_103;
    }
}
