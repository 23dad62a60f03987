/*
 * Checks how progress is saved and read back. Each test calls Scene for a fresh PlayerData, adds
 * the component under test, and runs frames or trigger messages. It then reads PlayerData.control
 * for what is held in memory, or Saved() for what was written to the save files. The numbered
 * fields, such as Dog_22 or Stats_103, are reached by name through Get and Set over the thirty
 * Levels. A test that needs an earlier save passes keepSave, so the next scene reads the same
 * folder.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using Xunit;
using static Play;

public class SaveTests
{
    [Fact]
    public void ExampleLevelAddsCoinsAndSavesTheNextLevel()
    {
        Scene();
        Level level = new Level();
        // Four default frames carry the hero to -7.79, and after Cross and one more frame the save
        // holds 40 coins and level 12.
        level.Run(4);
        Assert.Equal(-7.79f, level.Hero.transform.position.x);
        level.Cross();
        level.Run(1);
        PlayerData saved = Saved();
        Assert.Equal(40, saved.PlayerCoins);
        Assert.Equal(12, saved.PlayerLevel);
    }

    [Fact]
    public void LoaderGivesDefaultsWithNoSaveThenTheSave()
    {
        // The 50 exists only in memory, and with an empty save folder the loader sets the
        // defaults: level 11, 5 lives, 0 coins and Intro on.
        Scene().PlayerLevel = 50;
        PlayerDataLoader loader = Add<PlayerDataLoader>();
        Frames();
        Assert.True(loader.Intro);
        Assert.Equal((11, 5, 0), (PlayerData.control.PlayerLevel, PlayerData.control.Life, PlayerData.control.PlayerCoins));
        PlayerData.control.PlayerCoins = 70;
        PlayerData.control.Intro = false;
        PlayerData.control.Save();
        // With the folder kept, zeroing the coins in memory is undone when the loader reads the
        // saved 70 and Intro off.
        Scene(keepSave: true).PlayerCoins = 0;
        loader = Add<PlayerDataLoader>();
        Frames();
        Assert.False(loader.Intro);
        Assert.Equal(70, PlayerData.control.PlayerCoins);
    }

    [Fact]
    public void FinishLineSavesWhenTheHeroEntersOnly()
    {
        Scene().PlayerCoins = 9;
        FinishLine line = Add<FinishLine>();
        Frames();
        // A hero tagged Enemy causes no save, so the saved coins stay 0 although memory holds 9.
        Enter(line, Hero(tag: "Enemy"));
        Assert.Equal(0, Saved().PlayerCoins);
        Enter(line, Hero());
        Assert.Equal(9, Saved().PlayerCoins);
    }

    /// <summary>
    /// As the asserts show, Stats 4 with Stats_Dead -1 is stored as 3, and Item 1 replaces the
    /// saved item.
    /// </summary>
    static FinishStopper Stopper(int level, int coins)
    {
        FinishStopper stopper = Add<FinishStopper>();
        stopper.CurrentLevel = level;
        stopper.NextLevel = level + 1;
        stopper.TotalCoins = 10;
        stopper.Coins_INT = coins;
        stopper.StrayDog = true;
        stopper.Stats = 4;
        stopper.Stats_Dead = -1;
        stopper.Item = 1;
        return stopper;
    }

    [Fact]
    public void FinishStopperAwardsCoinsOnceAndUnlocksTheNextLevel()
    {
        PlayerData save = Scene();
        save.PlayerCoins = 5;
        save.PlayerLevel = 22;
        save.Item = 2;
        // All 10 of 10 coins raise 5 to 25, a payment of 20, and the second Enter adds nothing.
        FinishStopper stopper = Stopper(22, 10);
        GameObject hero = Hero();
        Frames();
        Enter(stopper, hero);
        Enter(stopper, hero);
        // Finishing 22 moves the level to 23 and sets the item to the stopper's 1.
        Assert.Equal((25, 1, 23), (save.PlayerCoins, save.Item, save.PlayerLevel));
        Assert.True(save.Dog_22);
        Assert.Equal(3, save.Stats_22);
    }

    [Fact]
    public void FinishStopperKeepsAHigherLevelAndAwardsPartialCoinsOnce()
    {
        PlayerData save = Scene();
        save.PlayerLevel = 31;
        FinishStopper stopper = Stopper(22, 7);
        GameObject hero = Hero();
        Frames();
        Enter(stopper, hero);
        Enter(stopper, hero);
        // Seven of ten coins pay just 7, and the saved 31, above the next level 23, is kept.
        Assert.Equal((7, 31), (save.PlayerCoins, save.PlayerLevel));
    }

    [Fact]
    public void FinishStopperWritesTheDogAndStatsOfEachLevel()
    {
        foreach (int level in Levels)
        {
            PlayerData save = Scene();
            FinishStopper stopper = Stopper(level, 0);
            GameObject hero = Hero();
            Frames();
            Enter(stopper, hero);
            // Exactly one Dog flag, the level's own, is set, and its Stats is 4 + -1 = 3.
            Assert.Equal(new[] { level }, Levels.Where(l => (bool)Get(save, "Dog_" + l)));
            Assert.Equal(3, Get(save, "Stats_" + level));
        }
    }

    [Fact]
    public void FinishStopperSlowsTheGamePushesTheHeroAndRaisesTheUmbrella()
    {
        Scene();
        GameObject hero = Hero();
        FinishStopper stopper = Stopper(11, 0);
        Frames();
        Enter(stopper, hero);
        Frames(2);
        // Two frames after contact the game speed is 4.5 and the hero has moved 1.25 × 0.25 in x.
        Assert.Equal((4.5f, 1.25f * 0.25f), (stopper.GameSpeed, X(hero.transform)));
        Frames(30);
        Assert.Equal((0f, 15f), (stopper.GameSpeed, stopper.UmbrellaHeight));
        float x = X(hero.transform);
        Frames();
        // After thirty more frames the speed is 0, the umbrella is at 15, and the hero moves 7 per
        // second, 1.75 a frame.
        Assert.Equal(x + 7 * 0.25f, X(hero.transform));
    }

    [Fact]
    public void LevelReaderFollowsTheSavedLevelForItsWorld()
    {
        PlayerData save = Scene();
        save.PlayerLevel = 22;
        save.Dog_21 = true;
        LevelReader reader = Add<LevelReader>();
        Frames();
        reader.ReaderOnOff = true;
        reader.ReadLevel = 1;
        Frames();
        // With level 22 reached, world 1 shows all three buttons.
        Assert.Equal((true, true, true), (reader.Button1, reader.Button2, reader.Button3));
        reader.ReadLevel = 2;
        Frames();
        Assert.Equal((true, true, false), (reader.Button1, reader.Button2, reader.Button3));
        Assert.Equal(("2-1", "2-2", "1-3"), (reader.ButtonText1, reader.ButtonText2, reader.ButtonText3));
        // Only Dog_21 is set, so only the first dog shows.
        Assert.Equal((true, false), (reader.StrayDog1, reader.StrayDog2));
        // A world not reached yet shows no buttons.
        reader.ReadLevel = 3;
        Frames();
        Assert.Equal((false, false, false), (reader.Button1, reader.Button2, reader.Button3));
    }

    [Fact]
    public void LevelReaderReadsEachWorldsTextsAndDogs()
    {
        PlayerData save = Scene();
        save.PlayerLevel = 103;
        LevelReader reader = Add<LevelReader>();
        Frames();
        reader.ReaderOnOff = true;
        // With level 103 reached, every world 1 to 10 and stage 1 to 3 is checked with only that
        // stage's dog set, its level being world × 10 + stage (10 × 10 + 3 = 103 for the last).
        for (int world = 1; world <= 10; world++)
        {
            for (int stage = 1; stage <= 3; stage++)
            {
                Levels.ToList().ForEach(level => Set(save, "Dog_" + level, level == world * 10 + stage));
                reader.ReadLevel = world;
                Frames();
                Assert.Equal(world + "-" + stage, Get(reader, "ButtonText" + stage));
                Assert.Equal(new[] { stage }, new[] { 1, 2, 3 }.Where(n => (bool)Get(reader, "StrayDog" + n)));
            }
        }
    }

    [Fact]
    public void StrayDogManagerReadsTheDogOfItsLevel()
    {
        foreach (int level in Levels)
        {
            // The Dog flag is set before the manager's first frame reads it.
            Set(Scene(), "Dog_" + level, true);
            StrayDogManager manager = Add<StrayDogManager>();
            manager.CurrentLevel = level;
            Frames();
            Assert.True(manager.StrayDogOnOff);
        }
    }

    [Fact]
    public void UI_LifeAddsALifeOnceForEachWorldWithAllThreeDogs()
    {
        for (int world = 1; world <= 9; world++)
        {
            PlayerData save = Scene();
            new[] { 1, 2, 3 }.ToList().ForEach(stage => Set(save, "Dog_" + (world * 10 + stage), true));
            Set(save, "AddLife_" + world, true);
            UI_Life life = Add<UI_Life>();
            // With all three dogs and AddLife set, two frames add one life to the default 5 and
            // clear AddLife in the save.
            Frames(2);
            Assert.True(life.LifeAni);
            Assert.Equal((6, false), (Saved().Life, (bool)Get(Saved(), "AddLife_" + world)));
        }
    }

    [Fact]
    public void UI_LifeAddsNothingWithoutAllDogsOrAnOpenFlag()
    {
        PlayerData save = Scene();
        // World 1 has all its dogs but no AddLife, and world 2 has AddLife but only two dogs, so
        // no life is added.
        save.Dog_11 = save.Dog_12 = save.Dog_13 = true;
        save.Dog_21 = save.Dog_22 = save.AddLife_2 = true;
        UI_Life life = Add<UI_Life>();
        Frames(2);
        Assert.Equal((5, false), (save.Life, life.LifeAni));
    }

    [Fact]
    public void LifeResetReadsAndUI_Button_MapSavesTheLife()
    {
        Scene().Life = 3;
        LifeReset reset = Add<LifeReset>();
        UI_Button_Map map = Add<UI_Button_Map>();
        map.Life = 2;
        Frames();
        // LifeReset copies the saved 3, and the map's own 2 is not saved until SaveOnOff is set.
        Assert.Equal((3, 3), (reset.Life, PlayerData.control.Life));
        map.SaveOnOff = true;
        Frames();
        Assert.Equal(2, Saved().Life);
    }

    [Fact]
    public void UI_ItemBuysWhatTheCoinsPayForAndSwitchesItOff()
    {
        foreach ((string name, int item) in new[] { ("Dryer", 1), ("Wing", 2), ("Bubble", 3) })
        {
            PlayerData save = Scene();
            UI_Item shop = Add<UI_Item>();
            // Item n costs n × 100: one coin short is refused and the check flag is cleared.
            save.PlayerCoins = item * 100 - 1;
            Frames();
            Set(shop, "Check" + name, true);
            Frames();
            Assert.Equal((item * 100 - 1, 0, false), (save.PlayerCoins, Saved().Item, Get(shop, "Check" + name)));
            save.PlayerCoins = 350;
            Set(shop, "Check" + name, true);
            Frames();
            // 350 coins buy the item, leaving 350 - n × 100, saving the item and setting Active to
            // 2.
            Assert.Equal((350 - item * 100, item, true, 2), (save.PlayerCoins, Saved().Item, Get(shop, "Bought" + name), Get(shop, "Active" + name)));
            // Setting Active to 1 switches the item off and saves Item 0.
            Set(shop, "Active" + name, 1);
            Frames();
            Assert.Equal(0, Saved().Item);
        }
    }

    [Fact]
    public void ItemManagerShowsTheSavedItemsButtonAndSavesItsState()
    {
        string[] buttons = { "Button_Dryer", "Button_Wing", "Button_Bubble" };
        for (int item = 0; item <= 3; item++)
        {
            Scene().Item = item;
            PlayerData.control.SaveItem();
            // Memory is zeroed after the save, so the manager must read the saved item: item 0
            // shows no button, and 1 to 3 show only their own.
            PlayerData.control.Item = 0;
            GameObject[] shown = buttons.Select(name => new GameObject(name)).ToArray();
            ItemManager manager = Add<ItemManager>();
            manager.Run_Sprite = Add<SpriteRenderer>().gameObject;
            manager.MrB_Bubble = Add<SpriteRenderer>().gameObject;
            Frames();
            Assert.Equal(Enumerable.Range(1, 3).Select(n => n == item), shown.Select(go => go.activeSelf));
        }
        // The first ItemManager found saves its ItemState 2 when SaveItem is set, then clears the
        // flag.
        ItemManager last = Object.FindObjectsOfType(typeof(ItemManager))[0] as ItemManager;
        last.ItemState = 2;
        last.SaveItem = true;
        Frames();
        Assert.Equal((2, false), (Saved().Item, last.SaveItem));
    }

    [Fact]
    public void SettingsStartFromTheSavedVolumesAndSaveThem()
    {
        PlayerData save = Scene();
        save.Volume_BGM = -5;
        save.SaveSetting();
        // The next scene keeps the folder, so the setting starts from the saved -5.
        Scene(keepSave: true);
        UI_Setting_Yes setting = Add<UI_Setting_Yes>();
        Frames();
        Assert.Equal(-5, setting.BGM);
        setting.Amb = -10;
        setting.SFX = -20;
        setting.SaveSetting = true;
        Frames();
        Assert.Equal((-5f, -10f, -20f, false), (Saved().Volume_BGM, Saved().Volume_Amb, Saved().Volume_SFX, setting.SaveSetting));
    }

    [Fact]
    public void AudioSettingHandsEachVolumeToItsMixer()
    {
        AudioSetting audio = Add<AudioSetting>();
        audio.MasterMixer = new AudioMixer();
        audio.SetBGM(-1);
        audio.SetAmb(-2);
        audio.SetSFX(-3);
        // A parameter GetFloat cannot read gives 0 here.
        Assert.Equal(new[] { -1f, -2f, -3f }, new[] { "BGM", "Amb", "SFX" }.Select(name => audio.MasterMixer.GetFloat(name, out float v) ? v : 0));
    }

    [Fact]
    public void UI_CoinsShowsTheCoinsEachFrame()
    {
        Scene().PlayerCoins = 12;
        Text text = Add<Text>();
        text.gameObject.AddComponent<UI_Coins>();
        Frames();
        PlayerData.control.PlayerCoins = 30;
        // The text follows coins changed after the first frame.
        Frames();
        Assert.Equal("30", text.text);
    }

    [Fact]
    public void IntroOffSavesTheIntroOff()
    {
        Scene();
        Add<IntroOff>();
        Frames();
        Assert.False(Saved().Intro);
    }

    [Fact]
    public void TestPanelButtonsChangeAndSaveAsLabelled()
    {
        PlayerData save = Scene();
        Add<TestPanel>();
        // These are the tops of the eight buttons, and a click 30 below a top hits that button;
        // each click runs a frame and returns the save.
        float[] ys = { 10, 80, 150, 220, 290, 360, 430, 500 };
        System.Func<int, PlayerData> click = button =>
        {
            Host.Click(100, ys[button] + 30);
            Frames();
            return Saved();
        };
        save.PlayerCoins = 7;
        // Button 1 adds 500 (7 to 507), 0 zeroes coins, 3 and 2 set levels 103 and 11, 5 and 4 set
        // and clear every dog, 6 turns Intro on, and 7 restores 5 lives and sets every AddLife.
        Assert.Equal(507, click(1).PlayerCoins);
        Assert.Equal(0, click(0).PlayerCoins);
        Assert.Equal(103, click(3).PlayerLevel);
        Assert.Equal(11, click(2).PlayerLevel);
        PlayerData dogs = click(5);
        Assert.All(Levels, level => Assert.True((bool)Get(dogs, "Dog_" + level)));
        dogs = click(4);
        Assert.All(Levels, level => Assert.False((bool)Get(dogs, "Dog_" + level)));
        save.Intro = false;
        Assert.True(click(6).Intro);
        save.Life = 1;
        PlayerData life = click(7);
        Assert.Equal(5, life.Life);
        Assert.All(Enumerable.Range(1, 9), world => Assert.True((bool)Get(life, "AddLife_" + world)));
    }

    [Fact]
    public void StatsReaderCopiesTheThirtyStats()
    {
        PlayerData save = Scene();
        Levels.ToList().ForEach(level => Set(save, "Stats_" + level, level));
        StatsReader stats = Add<StatsReader>();
        Frames();
        // Each of the thirty Stats is copied under the same name.
        Assert.All(Levels, level => Assert.Equal(level, Get(stats, "Stats_" + level)));
    }
}
