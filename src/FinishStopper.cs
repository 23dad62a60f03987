using UnityEngine;

/// <summary>
/// Slows the player after the finish line, raises the umbrella, and saves coins, level, dog and
/// stats once per instance.
/// </summary>
public class FinishStopper : MonoBehaviour
{
    //Total coin numbers in this level.
    public int TotalCoins;
    //Choose the current level. And this number will be added to the standard value to get number of imcreasing level. If the value is higher than orignal level, the level will be changed.
    public int CurrentLevel;
    //The last x cordinate and height(Y cordinate) of finish line.
    public float UmbrellaX;
    public float UmbrellaHeight;
    //How many coins will be given in this level. If you got all the coins do not let this value equal to original value, double amount of coins will be given.
    public int Coins_INT;
    //Add value to Item variabel in the save file. Non-functional.
    public int Item;
    //Add value to StrayDog_XX.
    public bool StrayDog;
    //Add value to each levels Stats_XX.
    public int Stats;
    //Add this value to Stats. for exaple, when you dye your stats will go down.
    public int Stats_Dead;

    //Mr.Paperbox position control
    GameObject Paperbox;

    bool isStop;
    bool isFly;
    bool isForward;

    float OriginSpeed;
    float PaperboxSpeed;
    //Count for stop paperbox
    float t;
    float PlayerLevels;

    //New level. The level will change after finishing this level.
    public int NextLevel = 11;
    //the speed will decrease after getting the finish line.
    public float GameSpeed = 7;
    //The pace of decreasing speed.
    public float DecreasePace = 5;

    //Save value
    bool isSave = true;

    void Start()
    {
        //player cordinate
        Paperbox = GameObject.Find("Mr.Paperbox");

        //guard variables
        OriginSpeed = GameSpeed;
        // The per-level slot below uses this start-time copy, while the unlock check reads
        // CurrentLevel directly.
        PlayerLevels = CurrentLevel;

        //initialize everything
        isStop = false;
        isFly = false;
        isSave = true;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Paperbox")
        {
            //Flag break
            isFly = true;
            isStop = true;
            isForward = true;

            //Calculate stats with coins
            Stats += Stats_Dead;
            // Collecting all coins doubles the award: with TotalCoins 20 and Coins_INT 20, 40 are
            // added. On a second entry 40 no longer equals 20, so it is not doubled again.
            if (Coins_INT == TotalCoins)
            {
                Coins_INT = Coins_INT * 2;
            }

            // isSave is cleared after the first save, so re-entering never adds coins or progress
            // twice.
            if (isSave == true)
            {
                //Save coins, usable item, and level.
                PlayerData.control.PlayerCoins += Coins_INT;
                // Item replaces the stored value rather than adding to it.
                PlayerData.control.Item = Item;

                //Not every stages could be done first, so checking level
                if (PlayerData.control.PlayerLevel <= CurrentLevel)
                {
                    PlayerData.control.PlayerLevel = NextLevel;
                }

                //Save dog and stats for current stage.
                if (PlayerLevels == 11)
                {
                    PlayerData.control.Dog_11 = StrayDog;
                    PlayerData.control.Stats_11 = Stats;
                }

                if (PlayerLevels == 12)
                {
                    PlayerData.control.Dog_12 = StrayDog;
                    PlayerData.control.Stats_12 = Stats;
                }

                if (PlayerLevels == 13)
                {
                    PlayerData.control.Dog_13 = StrayDog;
                    PlayerData.control.Stats_13 = Stats;
                }

                if (PlayerLevels == 21)
                {
                    PlayerData.control.Dog_21 = StrayDog;
                    PlayerData.control.Stats_21 = Stats;
                }

                if (PlayerLevels == 22)
                {
                    PlayerData.control.Dog_22 = StrayDog;
                    PlayerData.control.Stats_22 = Stats;
                }

                if (PlayerLevels == 23)
                {
                    PlayerData.control.Dog_23 = StrayDog;
                    PlayerData.control.Stats_23 = Stats;
                }

                if (PlayerLevels == 31)
                {
                    PlayerData.control.Dog_31 = StrayDog;
                    PlayerData.control.Stats_31 = Stats;
                }

                if (PlayerLevels == 32)
                {
                    PlayerData.control.Dog_32 = StrayDog;
                    PlayerData.control.Stats_32 = Stats;
                }

                if (PlayerLevels == 33)
                {
                    PlayerData.control.Dog_33 = StrayDog;
                    PlayerData.control.Stats_33 = Stats;
                }

                if (PlayerLevels == 41)
                {
                    PlayerData.control.Dog_41 = StrayDog;
                    PlayerData.control.Stats_41 = Stats;
                }

                if (PlayerLevels == 42)
                {
                    PlayerData.control.Dog_42 = StrayDog;
                    PlayerData.control.Stats_42 = Stats;
                }

                if (PlayerLevels == 43)
                {
                    PlayerData.control.Dog_43 = StrayDog;
                    PlayerData.control.Stats_43 = Stats;
                }

                if (PlayerLevels == 51)
                {
                    PlayerData.control.Dog_51 = StrayDog;
                    PlayerData.control.Stats_51 = Stats;
                }

                if (PlayerLevels == 52)
                {
                    PlayerData.control.Dog_52 = StrayDog;
                    PlayerData.control.Stats_52 = Stats;
                }

                if (PlayerLevels == 53)
                {
                    PlayerData.control.Dog_53 = StrayDog;
                    PlayerData.control.Stats_53 = Stats;
                }

                if (PlayerLevels == 61)
                {
                    PlayerData.control.Dog_61 = StrayDog;
                    PlayerData.control.Stats_61 = Stats;
                }

                if (PlayerLevels == 62)
                {
                    PlayerData.control.Dog_62 = StrayDog;
                    PlayerData.control.Stats_62 = Stats;
                }

                if (PlayerLevels == 63)
                {
                    PlayerData.control.Dog_63 = StrayDog;
                    PlayerData.control.Stats_63 = Stats;
                }

                if (PlayerLevels == 71)
                {
                    PlayerData.control.Dog_71 = StrayDog;
                    PlayerData.control.Stats_71 = Stats;
                }

                if (PlayerLevels == 72)
                {
                    PlayerData.control.Dog_72 = StrayDog;
                    PlayerData.control.Stats_72 = Stats;
                }

                if (PlayerLevels == 73)
                {
                    PlayerData.control.Dog_73 = StrayDog;
                    PlayerData.control.Stats_73 = Stats;
                }

                if (PlayerLevels == 81)
                {
                    PlayerData.control.Dog_81 = StrayDog;
                    PlayerData.control.Stats_81 = Stats;
                }

                if (PlayerLevels == 82)
                {
                    PlayerData.control.Dog_82 = StrayDog;
                    PlayerData.control.Stats_82 = Stats;
                }

                if (PlayerLevels == 83)
                {
                    PlayerData.control.Dog_83 = StrayDog;
                    PlayerData.control.Stats_83 = Stats;
                }

                if (PlayerLevels == 91)
                {
                    PlayerData.control.Dog_91 = StrayDog;
                    PlayerData.control.Stats_91 = Stats;
                }

                if (PlayerLevels == 92)
                {
                    PlayerData.control.Dog_92 = StrayDog;
                    PlayerData.control.Stats_92 = Stats;
                }

                if (PlayerLevels == 93)
                {
                    PlayerData.control.Dog_93 = StrayDog;
                    PlayerData.control.Stats_93 = Stats;
                }

                if (PlayerLevels == 101)
                {
                    PlayerData.control.Dog_101 = StrayDog;
                    PlayerData.control.Stats_101 = Stats;
                }

                if (PlayerLevels == 102)
                {
                    PlayerData.control.Dog_102 = StrayDog;
                    PlayerData.control.Stats_102 = Stats;
                }

                if (PlayerLevels == 103)
                {
                    PlayerData.control.Dog_103 = StrayDog;
                    PlayerData.control.Stats_103 = Stats;

                }

                // Reset only in Start, so this block runs once per instance.
                isSave = false;
            }
        }
    }

    void Update ()
    {

        // UmbrellaX is the player's x plus one frame of push.
        UmbrellaX = Paperbox.transform.position.x + PaperboxSpeed * Time.deltaTime;

        if (isForward == true)
        {
            // isForward is never cleared, so the push goes on at OriginSpeed after the slowdown
            // ends.
            Paperbox.transform.position = new Vector2(Paperbox.transform.position.x + PaperboxSpeed * Time.deltaTime, Paperbox.transform.position.y);
        }

        if (isStop == true)
        {
            // GameSpeed plus PaperboxSpeed stays equal to OriginSpeed; with defaults GameSpeed
            // drops 5 per second and reaches 0 after 7/5 = 1.4 s.
            t = Time.deltaTime * DecreasePace;
            GameSpeed -= t;
            PaperboxSpeed = OriginSpeed - GameSpeed;

            // Clamps so GameSpeed never goes below 0 and PaperboxSpeed ends exactly at
            // OriginSpeed.
            if (GameSpeed <= 0)
            {
                GameSpeed = 0;
                PaperboxSpeed = OriginSpeed;
                isStop = false;
            }
        }

        if (isFly == true)
        {
            // The umbrella always starts climbing from at least 3.5.
            if (UmbrellaHeight <= 3.5)
            {
                UmbrellaHeight = 3.5f;
            }

            // Climbs at half the push speed, so 3.5 units per second once PaperboxSpeed reaches 7.
            UmbrellaHeight += PaperboxSpeed * Time.deltaTime / 2f;

            // Capped at 15; clearing isFly stops any further change.
            if (UmbrellaHeight >= 15)
            {
                UmbrellaHeight = 15;

                isFly = false;
            }
        }
    }
}
