/*
 * Builds bare scenes with the Play helpers, steps frames through Host and checks the numbers the
 * level scripts produce. It covers the frame-rate limit, the hero's slide-in and layer scrolling,
 * a speed ramp up and back, the umbrella's drop and follow, and the last level's slow-down at the
 * finish.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// Scrolling, the umbrella and the last level's finish.
public class LevelTests
{
    [Fact]
    public void FPS_LimitSetsTheFrameRate()
    {
        Host.Reset();
        Add<FPS_Limit>().FPS = 24;
        Frames();
        Assert.Equal(24, Application.targetFrameRate);
    }

    [Fact]
    public void LevelSpeedWaitsSlidesTheHeroInThenScrollsTheLayers()
    {
        // Reset comes first because the scene list is static. Without it, objects from an earlier
        // test would get Awake, Update and OnGUI in this test's frames.
        Host.Reset();
        string[] layers = { "Layer_Game", "Layer_Deco", "Layer_Particle", "Layer_BG", "Layer_MG", "Layer_Extra" };
        Transform[] moved = layers.Select(name => Make(name).transform).ToArray();
        GameObject hero = Hero(-9);
        LevelSpeed speed = Add<LevelSpeed>();
        speed.waitTime = 1;
        speed.GameSpeed = 6;
        speed.FPS = 50;
        speed.ShowTime = false;
        Frames(3);
        Assert.Equal(-9, X(hero.transform));
        Frames();
        Assert.Equal((-7.79f, 50), (X(hero.transform), Application.targetFrameRate));
        Assert.All(moved, layer => Assert.Equal(0, layer.position.x));
        Frames();
        // Against the game layer's -1.5, the Extra layer moves twice as far, MG half as far and BG
        // a sixth as far. Deco and Particle keep pace with the game layer.
        Assert.Equal(new[] { -1.5f, -1.5f, -1.5f, -0.25f, -0.75f, -3f }, moved.Select(layer => layer.position.x));
    }

    [Fact]
    public void SpeedChangeZoneRampsUpToItsSpeedAndBack()
    {
        Host.Reset();
        SpeedChangeZone zone = Add<SpeedChangeZone>();
        Frames();
        zone.speedUP = true;
        Frames(3);
        // Going from 8 up to 10, three frames have gained 1.875 of the 2. The fourth frame reaches
        // 10 and clears speedUP.
        Assert.Equal(9.875f, zone.GameSpeed);
        Frames();
        Assert.Equal((10f, false), (zone.GameSpeed, zone.speedUP));
        zone.speedDown = true;
        Frames(4);
        Assert.Equal((8f, false), (zone.GameSpeed, zone.speedDown));
    }

    [Fact]
    public void UmbrellaDropsInSettlesOverTheHeroAndFollowsHimToItsSpot()
    {
        Host.Reset();
        GameObject hero = Hero(-12);
        Umbrella umbrella = Add<Umbrella>("Umbrella", -12, 10);
        Frames(4, 0.05f);
        Assert.Equal(9f, Y(umbrella));
        Frames(100, 0.05f);
        Assert.Equal(3.5f, Y(umbrella), 3);
        hero.transform.position = new Vector2(-7, 0);
        Frames(1, 0.05f);
        Assert.Equal(-7, X(umbrella));
        hero.transform.position = new Vector2(-3, 1);
        Frames(1, 0.05f);
        Assert.Equal(-7.79f, X(umbrella));
        umbrella.EternalGlide = true;
        Frames(1, 0.05f);
        Assert.Equal((-3f, 3.5f), (X(umbrella), Y(umbrella)));
    }

    [Fact]
    public void FinishStopperEndingSlowsPushesAndRaisesTheUmbrella()
    {
        Host.Reset();
        GameObject hero = Hero();
        FinishStopperEnding ending = Add<FinishStopperEnding>();
        Frames();
        Enter(ending, hero);
        Frames(2);
        Assert.Equal((4.5f, 1.25f * 0.25f), (ending.GameSpeed, X(hero.transform)));
        Frames(30);
        Assert.Equal((0f, 15f), (ending.GameSpeed, ending.UmbrellaHeight));
    }
}
