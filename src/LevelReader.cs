/*
 * Works out which of a world's three level buttons are unlocked, with their labels and stray-dog
 * flags, from the player's progress. Nothing happens until ReaderOnOff is set true. From then on,
 * Update recomputes every frame from PlayerData.control, so a new ReadLevel or progress value
 * shows on the next frame. Progress is one number, world times ten plus stage: 23 means world 2,
 * stage 3, and 101 means world 10, stage 1.
 */
using UnityEngine;

public class LevelReader : MonoBehaviour
{
    /// <summary>
    /// World to read, 1 to 10; any other value leaves all three buttons off.
    /// </summary>
    public int ReadLevel;
    public string ButtonText1;
    public string ButtonText2;
    public string ButtonText3;
    /// <summary>
    /// Button1 to Button3 mark which of the world's three stages are unlocked; ButtonText and
    /// StrayDog hold the label and dog flag for the same slot.
    /// </summary>
    public bool Button1;
    public bool Button2;
    public bool Button3;
    public int PlayerLevels;
    public bool StrayDog1;
    public bool StrayDog2;
    public bool StrayDog3;
    public bool ReaderOnOff;

    /// <summary>
    /// Takes a first progress snapshot; Update refreshes it once reading is switched on.
    /// </summary>
    void Start()
    {
        // Keeps the reader idle until something else switches it on.
        ReaderOnOff = false;
        PlayerLevels = PlayerData.control.PlayerLevel;
    }

    void Update()
    {
        if (ReaderOnOff)
        {
            // Read fresh every frame, so progress gained during the scene shows without reopening
            // the reader.
            PlayerLevels = PlayerData.control.PlayerLevel;
            // Clears the buttons of a previously read world, so a world not reached yet shows none.
            Button1 = false;
            Button2 = false;
            Button3 = false;

            // Each stage test uses >=, so any later progress also unlocks it. With PlayerLevels
            // 22, world 1 shows all three buttons, world 2 shows buttons 1 and 2, and world 3
            // shows none.
            if (ReadLevel == 1)
            {
                if (PlayerLevels >= 11)
                {
                    Button1 = true;
                    ButtonText1 = "1-1";
                    // Only the Button flags are cleared each frame; a text or dog value for a
                    // stage not reached keeps whatever an earlier read left there.
                    StrayDog1 = PlayerData.control.Dog_11;
                }
                if (PlayerLevels >= 12)
                {
                    Button2 = true;
                    ButtonText2 = "1-2";
                    StrayDog2 = PlayerData.control.Dog_12;
                }
                if (PlayerLevels >= 13)
                {
                    Button3 = true;
                    ButtonText3 = "1-3";
                    StrayDog3 = PlayerData.control.Dog_13;
                }
            }
            // The tests run in order, so a later test overrides the false written by an earlier
            // one. At PlayerLevels 23, Button3 is set false by the 21 and 22 tests, then set true
            // by the 23 test.
            if (ReadLevel == 2)
            {
                if (PlayerLevels >= 21)
                {
                    Button1 = true;
                    Button2 = false;
                    Button3 = false;
                    ButtonText1 = "2-1";
                    StrayDog1 = PlayerData.control.Dog_21;
                }
                if (PlayerLevels >= 22)
                {
                    Button2 = true;
                    Button3 = false;
                    ButtonText2 = "2-2";
                    StrayDog2 = PlayerData.control.Dog_22;
                }
                if (PlayerLevels >= 23)
                {
                    Button3 = true;
                    ButtonText3 = "2-3";
                    StrayDog3 = PlayerData.control.Dog_23;
                }
            }
            // Same pattern as world 2, with thresholds 31 to 33; a player at 41 still sees all
            // three world 3 buttons.
            if (ReadLevel == 3)
            {
                if (PlayerLevels >= 31)
                {
                    Button1 = true;
                    Button2 = false;
                    Button3 = false;
                    ButtonText1 = "3-1";
                    StrayDog1 = PlayerData.control.Dog_31;
                }
                if (PlayerLevels >= 32)
                {
                    Button2 = true;
                    Button3 = false;
                    ButtonText2 = "3-2";
                    StrayDog2 = PlayerData.control.Dog_32;
                }
                if (PlayerLevels >= 33)
                {
                    Button3 = true;
                    ButtonText3 = "3-3";
                    StrayDog3 = PlayerData.control.Dog_33;
                }
            }
            // Thresholds 41 to 43. At PlayerLevels 42, buttons 1 and 2 show with labels 4-1 and
            // 4-2, and Button3 stays false.
            if (ReadLevel == 4)
            {
                if (PlayerLevels >= 41)
                {
                    Button1 = true;
                    Button2 = false;
                    Button3 = false;
                    ButtonText1 = "4-1";
                    StrayDog1 = PlayerData.control.Dog_41;
                }
                if (PlayerLevels >= 42)
                {
                    Button2 = true;
                    Button3 = false;
                    ButtonText2 = "4-2";
                    StrayDog2 = PlayerData.control.Dog_42;
                }
                if (PlayerLevels >= 43)
                {
                    Button3 = true;
                    ButtonText3 = "4-3";
                    StrayDog3 = PlayerData.control.Dog_43;
                }
            }
            // Thresholds 51 to 53. A player still in world 4, say at 43, gets no world 5 button,
            // because 43 is below 51.
            if (ReadLevel == 5)
            {
                if (PlayerLevels >= 51)
                {
                    Button1 = true;
                    Button2 = false;
                    Button3 = false;
                    ButtonText1 = "5-1";
                    StrayDog1 = PlayerData.control.Dog_51;
                }
                if (PlayerLevels >= 52)
                {
                    Button2 = true;
                    Button3 = false;
                    ButtonText2 = "5-2";
                    StrayDog2 = PlayerData.control.Dog_52;
                }
                if (PlayerLevels >= 53)
                {
                    Button3 = true;
                    ButtonText3 = "5-3";
                    StrayDog3 = PlayerData.control.Dog_53;
                }
            }
            // Thresholds 61 to 63; StrayDog1 to StrayDog3 take Dog_61 to Dog_63 only for stages
            // reached.
            if (ReadLevel == 6)
            {
                if (PlayerLevels >= 61)
                {
                    Button1 = true;
                    Button2 = false;
                    Button3 = false;
                    ButtonText1 = "6-1";
                    StrayDog1 = PlayerData.control.Dog_61;
                }
                if (PlayerLevels >= 62)
                {
                    Button2 = true;
                    Button3 = false;
                    ButtonText2 = "6-2";
                    StrayDog2 = PlayerData.control.Dog_62;
                }
                if (PlayerLevels >= 63)
                {
                    Button3 = true;
                    ButtonText3 = "6-3";
                    StrayDog3 = PlayerData.control.Dog_63;
                }
            }
            // Thresholds 71 to 73; PlayerLevels 73 shows all three buttons and reads all three dog
            // flags of world 7.
            if (ReadLevel == 7)
            {
                if (PlayerLevels >= 71)
                {
                    Button1 = true;
                    Button2 = false;
                    Button3 = false;
                    ButtonText1 = "7-1";
                    StrayDog1 = PlayerData.control.Dog_71;
                }
                if (PlayerLevels >= 72)
                {
                    Button2 = true;
                    Button3 = false;
                    ButtonText2 = "7-2";
                    StrayDog2 = PlayerData.control.Dog_72;
                }
                if (PlayerLevels >= 73)
                {
                    Button3 = true;
                    ButtonText3 = "7-3";
                    StrayDog3 = PlayerData.control.Dog_73;
                }
            }
            // Thresholds 81 to 83, with the tests in the same order.
            if (ReadLevel == 8)
            {
                if (PlayerLevels >= 81)
                {
                    Button1 = true;
                    Button2 = false;
                    Button3 = false;
                    ButtonText1 = "8-1";
                    StrayDog1 = PlayerData.control.Dog_81;
                }
                if (PlayerLevels >= 82)
                {
                    Button2 = true;
                    Button3 = false;
                    ButtonText2 = "8-2";
                    StrayDog2 = PlayerData.control.Dog_82;
                }
                if (PlayerLevels >= 83)
                {
                    Button3 = true;
                    ButtonText3 = "8-3";
                    StrayDog3 = PlayerData.control.Dog_83;
                }
            }
            // Thresholds 91 to 93; progress 101 from world 10 still passes these tests, since 101
            // is above 93.
            if (ReadLevel == 9)
            {
                if (PlayerLevels >= 91)
                {
                    Button1 = true;
                    Button2 = false;
                    Button3 = false;
                    ButtonText1 = "9-1";
                    StrayDog1 = PlayerData.control.Dog_91;
                }
                if (PlayerLevels >= 92)
                {
                    Button2 = true;
                    Button3 = false;
                    ButtonText2 = "9-2";
                    StrayDog2 = PlayerData.control.Dog_92;
                }
                if (PlayerLevels >= 93)
                {
                    Button3 = true;
                    ButtonText3 = "9-3";
                    StrayDog3 = PlayerData.control.Dog_93;
                }
            }
            // World 10 uses the three-digit thresholds 101 to 103, so progress 101 unlocks only
            // 10-1, and 100 unlocks nothing here.
            if (ReadLevel == 10)
            {
                if (PlayerLevels >= 101)
                {
                    Button1 = true;
                    Button2 = false;
                    Button3 = false;
                    ButtonText1 = "10-1";
                    StrayDog1 = PlayerData.control.Dog_101;
                }
                if (PlayerLevels >= 102)
                {
                    Button2 = true;
                    Button3 = false;
                    ButtonText2 = "10-2";
                    StrayDog2 = PlayerData.control.Dog_102;
                }
                if (PlayerLevels >= 103)
                {
                    Button3 = true;
                    ButtonText3 = "10-3";
                    StrayDog3 = PlayerData.control.Dog_103;
                }
            }
        }
    }
}
