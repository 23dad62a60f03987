/*
 * Grants extra lives for finished worlds. Start reads Life and the Dog and AddLife flags from
 * PlayerData.control. A world qualifies when its AddLife flag is still true and all three of its
 * Dog flags are true, and each qualifying world clears its AddLife flag so it is not granted
 * again. Start folds all but one granted life into Life and leaves AddLife set, and the next
 * Update adds the last one and saves.
 */
using UnityEngine;

public class UI_Life : MonoBehaviour {

    /// <summary>
    /// Set whenever a life is added; this class never clears it.
    /// </summary>
    public bool LifeAni;
    public int Life;
    /// <summary>
    /// Public, so setting it adds one life and saves on the next Update.
    /// </summary>
    public bool AddLife;

    /// <summary>
    /// Local copies of the per-world grant flags; the PlayerData copies are the ones cleared for
    /// later runs.
    /// </summary>
    public bool AddLife_1;
    public bool AddLife_2;
    public bool AddLife_3;
    public bool AddLife_4;
    public bool AddLife_5;
    public bool AddLife_6;
    public bool AddLife_7;
    public bool AddLife_8;
    public bool AddLife_9;

    /// <summary>
    /// Snapshots taken once in Start; later changes in PlayerData are not seen.
    /// </summary>
    bool Dog_11;
    bool Dog_12;
    bool Dog_13;
    bool Dog_21;
    bool Dog_22;
    bool Dog_23;
    bool Dog_31;
    bool Dog_32;
    bool Dog_33;
    bool Dog_41;
    bool Dog_42;
    bool Dog_43;
    bool Dog_51;
    bool Dog_52;
    bool Dog_53;
    bool Dog_61;
    bool Dog_62;
    bool Dog_63;
    bool Dog_71;
    bool Dog_72;
    bool Dog_73;
    bool Dog_81;
    bool Dog_82;
    bool Dog_83;
    bool Dog_91;
    bool Dog_92;
    bool Dog_93;

    // Use this for initialization
    void Start()
    {
        Life = PlayerData.control.Life;

       
        Dog_11 = PlayerData.control.Dog_11;
        Dog_12 = PlayerData.control.Dog_12;
        Dog_13 = PlayerData.control.Dog_13;
        Dog_21 = PlayerData.control.Dog_21;
        Dog_22 = PlayerData.control.Dog_22;
        Dog_23 = PlayerData.control.Dog_23;
        Dog_31 = PlayerData.control.Dog_31;
        Dog_32 = PlayerData.control.Dog_32;
        Dog_33 = PlayerData.control.Dog_33;
        Dog_41 = PlayerData.control.Dog_41;
        Dog_42 = PlayerData.control.Dog_42;
        Dog_43 = PlayerData.control.Dog_43;
        Dog_51 = PlayerData.control.Dog_51;
        Dog_52 = PlayerData.control.Dog_52;
        Dog_53 = PlayerData.control.Dog_53;
        Dog_61 = PlayerData.control.Dog_61;
        Dog_62 = PlayerData.control.Dog_62;
        Dog_63 = PlayerData.control.Dog_63;
        Dog_71 = PlayerData.control.Dog_71;
        Dog_72 = PlayerData.control.Dog_72;
        Dog_73 = PlayerData.control.Dog_73;
        Dog_81 = PlayerData.control.Dog_81;
        Dog_82 = PlayerData.control.Dog_82;
        Dog_83 = PlayerData.control.Dog_83;
        Dog_91 = PlayerData.control.Dog_91;
        Dog_92 = PlayerData.control.Dog_92;
        Dog_93 = PlayerData.control.Dog_93;

        AddLife_1 = PlayerData.control.AddLife_1;
        AddLife_2 = PlayerData.control.AddLife_2;
        AddLife_3 = PlayerData.control.AddLife_3;
        AddLife_4 = PlayerData.control.AddLife_4;
        AddLife_5 = PlayerData.control.AddLife_5;
        AddLife_6 = PlayerData.control.AddLife_6;
        AddLife_7 = PlayerData.control.AddLife_7;
        AddLife_8 = PlayerData.control.AddLife_8;
        AddLife_9 = PlayerData.control.AddLife_9;


        //World 1
        if (AddLife_1 && Dog_11 && Dog_12 && Dog_13)
        {
            // AddLife is a single flag, so each world that qualifies after the first adds its life
            // to Life here.
            Life = AddLife ? Life + 1 : Life;
            // Trace with Life 3 and worlds 1 and 2 qualifying: world 1 sets AddLife with Life
            // still 3, world 2 raises Life to 4, and Update raises it to 5 and saves.
            AddLife = true;
            AddLife_1 = false;
            // The cleared flag reaches storage only through the Save call in Update, which runs
            // because AddLife is now true.
            PlayerData.control.AddLife_1 = false;
        }
        //World 2
        if (AddLife_2 && Dog_21 && Dog_22 && Dog_23)
        {
            Life = AddLife ? Life + 1 : Life;
            AddLife = true;
            AddLife_2 = false;
            PlayerData.control.AddLife_2 = false;
        }
        //World 3
        if (AddLife_3 && Dog_31 && Dog_32 && Dog_33)
        {
            Life = AddLife ? Life + 1 : Life;
            AddLife = true;
            AddLife_3 = false;
            PlayerData.control.AddLife_3 = false;
        }
        //World 4
        if (AddLife_4 && Dog_41 && Dog_42 && Dog_43)
        {
            Life = AddLife ? Life + 1 : Life;
            AddLife = true;
            AddLife_4 = false;
            PlayerData.control.AddLife_4 = false;
        }     
        //World 5
        if (AddLife_5 && Dog_51 && Dog_52 && Dog_53)
        {
            Life = AddLife ? Life + 1 : Life;
            AddLife = true;
            AddLife_5 = false;
            PlayerData.control.AddLife_5 = false;
        }
        //World 6
        if (AddLife_6 && Dog_61 && Dog_62 && Dog_63)
        {
            Life = AddLife ? Life + 1 : Life;
            AddLife = true;
            AddLife_6 = false;
            PlayerData.control.AddLife_6 = false;
        }
        //World 7
        if (AddLife_7 && Dog_71 && Dog_72 && Dog_73)
        {
            Life = AddLife ? Life + 1 : Life;
            AddLife = true;
            AddLife_7 = false;
            PlayerData.control.AddLife_7 = false;
        }
        //World 8
        if (AddLife_8 && Dog_81 && Dog_82 && Dog_83)
        {
            Life = AddLife ? Life + 1 : Life;
            AddLife = true;
            AddLife_8 = false;
            PlayerData.control.AddLife_8 = false;
        }
        //World 9
        if (AddLife_9 && Dog_91 && Dog_92 && Dog_93)
        {
            Life = AddLife ? Life + 1 : Life;
            AddLife = true;
            AddLife_9 = false;
            PlayerData.control.AddLife_9 = false;
        }  
    
    }


	// Update is called once per frame
	void Update () {

        // Each frame that finds AddLife set adds exactly one life, so the lives added in Start
        // plus this step equal the number of qualifying worlds.
        if (AddLife)
        {
            LifeAni = true;
            Life++;
            // The local Life overwrites PlayerData.control.Life, so a change made elsewhere after
            // Start is replaced here.
            PlayerData.control.Life = Life;
            PlayerData.control.Save();
            AddLife = false;
        }
	}
}
