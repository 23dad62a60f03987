using UnityEngine;
using System;
using System.IO;

/// <summary>
/// The save: the one PlayerData of the game, reached as PlayerData.control, holding the fields of
/// PlayerInfo under the same names. Each save writes its record as JSON in its own file under
/// Application.persistentDataPath, and its load brings that record back.
/// </summary>
public class PlayerData : MonoBehaviour
{
    public static PlayerData control;

    // Basic
    public int PlayerCoins;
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

    void Awake()
    {
        // The first one becomes the save that every script reads; a second one goes.
        if (control == null)
        {
            control = this;
        }
        else if (control != this)
        {
            Destroy(gameObject);
        }
    }

    public void Save()
    {
        Write("playerInfo.dat", new PlayerInfo());
    }

    // With no save yet, PlayerInfo's defaults are loaded.
    public void Load()
    {
        Read("playerInfo.dat", new PlayerInfo());
    }

    public void SaveItem()
    {
        Write("itemInfo.dat", new ItemInfo());
    }

    public void LoadItem()
    {
        Read("itemInfo.dat", new ItemInfo());
    }

    public void SaveSetting()
    {
        Write("settingInfo.dat", new SettingInfo());
    }

    public void LoadSetting()
    {
        Read("settingInfo.dat", new SettingInfo());
    }

    // Copies the fields that the record shares with this save into it, and writes it.
    void Write(string file, object record)
    {
        JsonUtility.FromJsonOverwrite(JsonUtility.ToJson(this), record);
        File.WriteAllText(Path.Combine(Application.persistentDataPath, file), JsonUtility.ToJson(record));
    }

    // Reads the record, which keeps its defaults where nothing was written yet, and copies it here.
    void Read(string file, object record)
    {
        string path = Path.Combine(Application.persistentDataPath, file);
        if (File.Exists(path))
        {
            JsonUtility.FromJsonOverwrite(File.ReadAllText(path), record);
        }
        JsonUtility.FromJsonOverwrite(JsonUtility.ToJson(record), this);
    }
}

[Serializable]
class ItemInfo
{
    public int Item;
}

[Serializable]
class SettingInfo
{
    public float Volume_BGM;
    public float Volume_Amb;
    public float Volume_SFX;
}
