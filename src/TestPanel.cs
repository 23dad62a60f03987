/*
 * Draws a vertical column of immediate-mode buttons that edit values on PlayerData.control
 * directly. Each button overwrites one field or a group of fields and then calls Save right away,
 * so every click is persisted on its own. All the buttons are 200 by 60 pixels at x = 10, starting
 * at y = 10 and spaced 70 pixels apart, so they run from y = 10 down to y = 500. No state is kept
 * in this component; everything it reads and writes lives on PlayerData.control.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TestPanel : MonoBehaviour {

    /// <summary>
    /// OnGUI can run several times per frame, but GUI.Button returns true only during the event in
    /// which the click lands, so each branch fires once per click.
    /// </summary>
    void OnGUI() {

        // Sets the coin count to zero and saves.
        if (GUI.Button(new Rect(10,10,200,60), "Coins Reset")) {
            PlayerData.control.PlayerCoins = 0;
            PlayerData.control.Save();
        }

        // Adds 500 to the current coin count and saves; repeated clicks keep adding, with no upper
        // limit checked here.
        if (GUI.Button(new Rect(10,80,200,60), "Coins + 500")) {
            PlayerData.control.PlayerCoins += 500;
            PlayerData.control.Save();
        }

        // 11 matches the lowest suffix used by the Dog_ and Stats_ fields, and the 103 below
        // matches the highest.
        if (GUI.Button(new Rect(10,150,200,60), "Level Reset")) {
            PlayerData.control.PlayerLevel = 11;
            PlayerData.control.Save();
        }

        if (GUI.Button(new Rect(10,220,200,60), "Level All")) {
            PlayerData.control.PlayerLevel = 103;
            PlayerData.control.Save();
        }

        // Clears all thirty Dog_ flags, from Dog_11 through Dog_103, and then saves once after
        // every flag is set. Adding a new Dog_ field on PlayerData means adding it here and in the
        // branch below.
        if (GUI.Button(new Rect(10,290,200,60), "Dog Reset")) {
            PlayerData.control.Dog_11 = false;
            PlayerData.control.Dog_12 = false;
            PlayerData.control.Dog_13 = false;
            PlayerData.control.Dog_21 = false;
            PlayerData.control.Dog_22 = false;
            PlayerData.control.Dog_23 = false;
            PlayerData.control.Dog_31 = false;
            PlayerData.control.Dog_32 = false;
            PlayerData.control.Dog_33 = false;
            PlayerData.control.Dog_41 = false;
            PlayerData.control.Dog_42 = false;
            PlayerData.control.Dog_43 = false;
            PlayerData.control.Dog_51 = false;
            PlayerData.control.Dog_52 = false;
            PlayerData.control.Dog_53 = false;
            PlayerData.control.Dog_61 = false;
            PlayerData.control.Dog_62 = false;
            PlayerData.control.Dog_63 = false;
            PlayerData.control.Dog_71 = false;
            PlayerData.control.Dog_72 = false;
            PlayerData.control.Dog_73 = false;
            PlayerData.control.Dog_81 = false;
            PlayerData.control.Dog_82 = false;
            PlayerData.control.Dog_83 = false;
            PlayerData.control.Dog_91 = false;
            PlayerData.control.Dog_92 = false;
            PlayerData.control.Dog_93 = false;
            PlayerData.control.Dog_101 = false;
            PlayerData.control.Dog_102 = false;
            PlayerData.control.Dog_103 = false;
            PlayerData.control.Save();
        }

        // This is the mirror of the reset branch, setting the same thirty flags to true.
        if (GUI.Button(new Rect(10,360,200,60), "Dog All")) {
            PlayerData.control.Dog_11 = true;
            PlayerData.control.Dog_12 = true;
            PlayerData.control.Dog_13 = true;
            PlayerData.control.Dog_21 = true;
            PlayerData.control.Dog_22 = true;
            PlayerData.control.Dog_23 = true;
            PlayerData.control.Dog_31 = true;
            PlayerData.control.Dog_32 = true;
            PlayerData.control.Dog_33 = true;
            PlayerData.control.Dog_41 = true;
            PlayerData.control.Dog_42 = true;
            PlayerData.control.Dog_43 = true;
            PlayerData.control.Dog_51 = true;
            PlayerData.control.Dog_52 = true;
            PlayerData.control.Dog_53 = true;
            PlayerData.control.Dog_61 = true;
            PlayerData.control.Dog_62 = true;
            PlayerData.control.Dog_63 = true;
            PlayerData.control.Dog_71 = true;
            PlayerData.control.Dog_72 = true;
            PlayerData.control.Dog_73 = true;
            PlayerData.control.Dog_81 = true;
            PlayerData.control.Dog_82 = true;
            PlayerData.control.Dog_83 = true;
            PlayerData.control.Dog_91 = true;
            PlayerData.control.Dog_92 = true;
            PlayerData.control.Dog_93 = true;
            PlayerData.control.Dog_101 = true;
            PlayerData.control.Dog_102 = true;
            PlayerData.control.Dog_103 = true;
            PlayerData.control.Save();
        }

        // Note that resetting here sets Intro to true rather than false.
        if (GUI.Button(new Rect(10,430,200,60), "Intro Reset")) {
            PlayerData.control.Intro = true;
            PlayerData.control.Save();
        }

        // Sets all nine AddLife_ flags to true and Life to 5, then saves once.
        if (GUI.Button(new Rect(10,500,200,60), "Life Reset")) {
            PlayerData.control.AddLife_1 = true ;
            PlayerData.control.AddLife_2 = true ;
            PlayerData.control.AddLife_3 = true ;
            PlayerData.control.AddLife_4 = true ;
            PlayerData.control.AddLife_5 = true ;
            PlayerData.control.AddLife_6 = true ;
            PlayerData.control.AddLife_7 = true ;
            PlayerData.control.AddLife_8 = true ;
            PlayerData.control.AddLife_9 = true ;
            PlayerData.control.Life = 5;
            PlayerData.control.Save();
        }
    }
}
