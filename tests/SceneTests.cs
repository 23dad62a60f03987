/*
 * Checks scene-level components: background and middle-ground swaps on hero contact, the snow
 * flags, rain and visibility messages, lookups by name, the loading screens, touch input and the
 * page button. Loading tests run their frames on a task with a 5 s limit, so a load that blocks
 * the frame fails the test. Touch tests set up a main camera and a 2 by 2 box tagged TouchZone at
 * (5, 5), then fill Host.Touches before each frame.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Play;

// Scene changes, loading screens, touch and the page link.
public class SceneTests
{
    [Fact]
    public void BG_ChangerHidesTheAlternateBackgroundsAndLaysOutTheCity()
    {
        Host.Reset();
        BG_Changer changer = Add<BG_Changer>();
        string[] names = { "AltBG", "AltBG1", "AltBG2", "CityBG", "CityBG1", "CityBG2" };
        // All six sprites start at (99, 5), the city ones disabled, and each goes into the changer
        // field of the same name.
        SpriteRenderer[] sprites = names.Select(name => Add<SpriteRenderer>(name, 99, 5)).ToArray();
        foreach (SpriteRenderer sprite in sprites)
        {
            sprite.enabled = !sprite.gameObject.name.StartsWith("City");
            Set(changer, sprite.gameObject.name, sprite.gameObject);
        }
        Enter(changer, Hero());
        Assert.Equal(new[] { false, false, false, true, true, true }, sprites.Select(sprite => sprite.enabled));
        // The city pieces are laid out 26.67 apart from x 0, all at y 0.
        Assert.Equal(new[] { 0f, 26.67f, 53.34f }, sprites.Skip(3).Select(sprite => X(sprite)));
        Assert.All(sprites.Skip(3), sprite => Assert.Equal(0, Y(sprite)));
    }

    [Fact]
    public void MG_ChangerDestroysTheAlternatesAndLiftsTheCityLocators()
    {
        Host.Reset();
        MG_Changer changer = Add<MG_Changer>();
        string[] names = { "AltMG_A", "AltMG_B", "AltMG_C", "CityMG_A_Locator", "CityMG_B_Locator", "CityMG_C_Locator" };
        // Each piece sits at x equal to its index and y -3, so the locators start at x 3, 4 and 5.
        GameObject[] pieces = names.Select((name, i) => Make(name, i, -3)).ToArray();
        pieces.ToList().ForEach(piece => Set(changer, piece.name, piece));
        Enter(changer, Hero());
        Assert.All(names.Take(3), name => Assert.Null(GameObject.Find(name)));
        // The locators keep their x and are lifted to y 7.
        Assert.Equal(new[] { 3f, 4f, 5f, 7f, 7f, 7f }, pieces.Skip(3).Select(piece => piece.transform.position.x).Concat(pieces.Skip(3).Select(piece => piece.transform.position.y)));
    }

    [Fact]
    public void SnowGroundTriggersSetAndClearTheirFlags()
    {
        Host.Reset();
        GameObject hero = Hero();
        SnowGround_On on = Add<SnowGround_On>();
        SnowGround_Off off = Add<SnowGround_Off>();
        // Off starts with its flag set, so the test can see it cleared.
        off.SnowGround = true;
        Frames();
        Enter(on, hero);
        Enter(off, hero);
        Assert.Equal((true, false), (on.SnowGround, off.SnowGround));
    }

    [Fact]
    public void InvisibleRainLoopsAheadAndVisibilityDestroysItsObject()
    {
        Host.Reset();
        ParticleRainLoop rain = Add<ParticleRainLoop>("Rain", 3, 2);
        Add<Visibility>("Cloud");
        rain.gameObject.SendMessage("OnBecameInvisible");
        GameObject.Find("Cloud").SendMessage("OnBecameInvisible");
        // The rain starts at (3, 2) and moves 80 ahead in x, keeping y.
        Assert.Equal((83f, 2f), (X(rain), Y(rain)));
        Assert.Null(GameObject.Find("Cloud"));
    }

    [Fact]
    public void BGM_FinderSwitchesThePlayerOffOnceCleared()
    {
        Host.Reset();
        GameObject player = Make("BGM_Player");
        BGM_Finder finder = Add<BGM_Finder>();
        // Two frames with OnOff at its default leave the player on, and clearing OnOff turns it
        // off on the next frame.
        Frames(2);
        Assert.True(player.activeSelf);
        finder.OnOff = false;
        Frames();
        Assert.False(player.activeSelf);
    }

    [Fact]
    public void CheckPointFindsTheTwoLayers()
    {
        Host.Reset();
        GameObject game = Make("Layer_Game");
        GameObject deco = Make("Layer_Deco");
        CheckPoint point = Add<CheckPoint>();
        Frames();
        Assert.Equal((game, deco), (point.Layer_Game, point.Layer_Deco));
    }

    static T Loading<T>() where T : MonoBehaviour, new()
    {
        Host.Reset();
        T screen = Add<T>();
        Set(screen, "Image_Bar", Add<RectTransform>("Image_Bar").gameObject);
        Set(screen, "Text_Progress", Add<Text>("Text_Progress").gameObject);
        Set(screen, "Text_Loading", Add<Text>("Text_Loading").gameObject);
        Set(screen, "LevelToLoad", "2-1");
        return screen;
    }

    // A frame that never ends fails the test instead of hanging it.
    static void Load(int count = 1)
    {
        Assert.True(Task.Run(() => Frames(count)).Wait(5000), "the loading froze the frame");
    }

    static string Shown(string text) => GameObject.Find(text).GetComponent<Text>().text;

    /// <summary>
    /// The active scene's name stays empty until the level is activated.
    /// </summary>
    static string Active => SceneManager.GetActiveScene().name;

    [Fact]
    public void LoadingScreenCountsToAHundredThenActivatesTheLevel()
    {
        Loading<UI_LoadingScreen>();
        // After 59 frames the text shows 57% and the bar scale is 5.
        Load(59);
        Assert.Equal(("57%", 5f), (Shown("Text_Progress"), GameObject.Find("Image_Bar").GetComponent<RectTransform>().localScale.x));
        Load(44);
        // Forty-four more frames reach 100% and scale 10 with the level still inactive, and one
        // more frame activates 2-1.
        Assert.Equal(("100%", 10f, ""), (Shown("Text_Progress"), GameObject.Find("Image_Bar").GetComponent<RectTransform>().localScale.x, Active));
        Load();
        Assert.Equal("2-1", Active);
    }

    [Fact]
    public void TouchLoadingScreenWaitsForGo()
    {
        UI_LoadingScreen_Touch screen = Loading<UI_LoadingScreen_Touch>();
        Load(103);
        // The screen reaches 100% and shows Touch to Continue before its button appears, which
        // happens within five more frames; only Go activates the level.
        Assert.Equal(("100%", "Touch to Continue", false), (Shown("Text_Progress"), Shown("Text_Loading"), screen.ButtonShow));
        Load(5);
        Assert.Equal((true, ""), (screen.ButtonShow, Active));
        screen.Go = true;
        Frames();
        Assert.Equal("2-1", Active);
    }

    static TouchSensor Sensor()
    {
        Host.Reset();
        Make("Camera").AddComponent<Camera>().gameObject.tag = "MainCamera";
        BoxCollider zone = Add<BoxCollider>("Zone", 5, 5);
        zone.gameObject.tag = "TouchZone";
        zone.size = new Vector3(2, 2, 1);
        TouchSensor sensor = Add<TouchSensor>();
        Frames();
        return sensor;
    }

    static void Touches(params (float x, TouchPhase phase)[] touches)
    {
        Host.Touches.Clear();
        // Each touch is at y 5, so x 5 lands on the zone and x 0 misses it.
        Host.Touches.AddRange(touches.Select(t => new Touch { position = new Vector2(t.x, 5), phase = t.phase }));
        Frames();
    }

    [Fact]
    public void TouchSensorReportsATouchOnTheZoneOnceUntilLiftedOrCanceled()
    {
        TouchSensor sensor = Sensor();
        Touches((0, TouchPhase.Began));
        Assert.False(sensor.isTouch);
        // A touch is reported only on the frame it begins on the zone, and a repeated Began is not
        // reported again until the touch has ended or been canceled.
        Touches((5, TouchPhase.Began));
        Assert.True(sensor.isTouch);
        Touches((5, TouchPhase.Began));
        Assert.False(sensor.isTouch);
        Touches((5, TouchPhase.Canceled));
        // Canceled sets isCancle, which stays set until the next touch begins.
        Assert.Equal((false, true), (sensor.isTouch, sensor.isCancle));
        Touches((5, TouchPhase.Began));
        Assert.Equal((true, false), (sensor.isTouch, sensor.isCancle));
        Touches((5, TouchPhase.Ended));
        Assert.Equal((false, false), (sensor.isTouch, sensor.isCancle));
        Touches((5, TouchPhase.Began));
        Assert.True(sensor.isTouch);
    }

    [Fact]
    public void TouchSensorCastsFromTheNewestTouch()
    {
        TouchSensor sensor = Sensor();
        // The stationary miss comes first and the hit last, and the hit counts.
        Touches((0, TouchPhase.Stationary), (5, TouchPhase.Began));
        Assert.True(sensor.isTouch);
    }

    [Fact]
    public void UI_FBOpensItsPage()
    {
        // Console output is captured to check the page address that Click writes, then restored.
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Add<UI_FB>().Click();
        Console.SetOut(console);
        Assert.Contains("https://www.facebook.com/samplegamepage/", output.ToString());
    }
}
