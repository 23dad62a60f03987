/*
 * Checks how the moving platforms and hazards move, frame by frame. Each test resets the host,
 * adds a component with Add, and advances time with Frames or Track at a chosen step. It then
 * compares positions or flags with exact values. Contact with the hero is simulated by Enter,
 * which sends OnTriggerEnter2D or OnTriggerExit2D with his Collider2D. Where a component plays a
 * sound, its AudioSource starts disabled so the test can see the component switch it on.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class PlatformTests
{
    [Fact]
    public void BubbleEasesInBobsBetweenItsBoundsAndHoldsWhilePaused()
    {
        Host.Reset();
        Bubble bubble = Add<Bubble>("Bubble", 0, -3);
        // One 0.125 s frame takes the bubble from its start at -3 to exactly -0.5.
        Frames(1, 0.125f);
        Assert.Equal(-0.5f, Y(bubble));
        // After 100 frames (12.5 s) it has settled, and the next 200 frames (25 s) are sampled for
        // its range.
        Frames(100, 0.125f);
        float[] ys = Track(() => Y(bubble), 200, 0.125f);
        // The bob stays between about -0.73 and 0.73, centred on 0 rather than on the start at -3.
        Assert.InRange(ys.Min(), -0.73f, -0.7f);
        Assert.InRange(ys.Max(), 0.7f, 0.73f);
        // With timeScale 0, five frames must leave it exactly at its last sampled height.
        Time.timeScale = 0;
        Frames(5);
        Assert.Equal(ys.Last(), Y(bubble));
    }

    [Fact]
    public void BuoySinksUnderTheHeroAndRisesWhenHeLeaves()
    {
        Host.Reset();
        AudioSource sound = Add<AudioSource>();
        // The Buoy shares the sound's object, and starting the source off lets the assert see that
        // stepping on turns it on.
        sound.enabled = false;
        Buoy buoy = sound.gameObject.AddComponent<Buoy>();
        GameObject hero = Hero();
        // One frame before contact lets the components start.
        Frames();
        Enter(buoy, hero);
        Frames(5);
        // Five default 0.25 s frames sink it to -2.25 with the sound on.
        Assert.Equal((-2.25f, true), (Y(buoy), sound.enabled));
        Enter(buoy, hero, "OnTriggerExit2D");
        Frames(6);
        // Six frames after he leaves, it has risen to 0.25, above its start at 0.
        Assert.Equal(0.25f, Y(buoy));
        // Stepping back on while it rises sinks it again, with no rise under him.
        Enter(buoy, hero);
        Frames(2);
        Enter(buoy, hero, "OnTriggerExit2D");
        Frames();
        Enter(buoy, hero);
        Frames(3);
        // Two frames sinking, one rising and three more sinking end at the same -2.25 as a full
        // sink.
        Assert.Equal(-2.25f, Y(buoy));
    }

    [Fact]
    public void ButtonDoorRisesFasterAndFasterOrFallsReversed()
    {
        Host.Reset();
        ButtonDoor up = Add<ButtonDoor>();
        ButtonDoor down = Add<ButtonDoor>();
        // With reverse set the motion is mirrored: after three 0.5 s frames the plain door is at
        // 1.5 and the reversed one at -1.5.
        down.reverse = true;
        Frames(3, 0.5f);
        Assert.Equal((1.5f, -1.5f), (Y(up), Y(down)));
    }

    [Fact]
    public void FallingPlatformFallsOnceTheHeroLands()
    {
        Host.Reset();
        AudioSource sound = Add<AudioSource>();
        sound.enabled = false;
        FallingPlatform platform = sound.gameObject.AddComponent<FallingPlatform>();
        Frames(2, 0.5f);
        // Without the hero the platform stays at 0.
        Assert.Equal(0, Y(platform));
        Enter(platform, Hero());
        Frames(2, 0.5f);
        // Two 0.5 s frames after landing, it has dropped 0.75 and the sound is on.
        Assert.Equal((-0.75f, true), (Y(platform), sound.enabled));
    }

    [Fact]
    public void LeftRightPlatformTurnsAtItsBounds()
    {
        Host.Reset();
        LeftRightPlatform[] platforms = Enumerable.Range(0, 3).Select(_ => Add<LeftRightPlatform>()).ToArray();
        platforms.ToList().ForEach(platform => platform.MoveRange = 1);
        platforms[1].StartLeft = true;
        platforms[2].StartRight = true;
        // Forty 0.25 s frames record, for each frame, the x of all three platforms in one row.
        float[][] xs = Enumerable.Range(0, 40).Select(_ =>
        {
            Frames();
            return platforms.Select(platform => X(platform)).ToArray();
        }).ToArray();
        // Each turns on the frame it reaches a bound, and moves back in that frame on the way right.
        Assert.Equal(new[] { -1f, 0f, -1f }, Enumerable.Range(0, 3).Select(i => xs.Min(x => x[i])));
        Assert.Equal(new[] { 0.75f, 0.75f, -0.25f }, Enumerable.Range(0, 3).Select(i => xs.Max(x => x[i])));
    }

    [Fact]
    public void UpDownPlatformWaitsAtEachHeight()
    {
        Host.Reset();
        UpDownPlatform down = Add<UpDownPlatform>();
        UpDownPlatform up = Add<UpDownPlatform>();
        up.GoUp = true;
        foreach (UpDownPlatform platform in new[] { down, up })
        {
            platform.MoveRange = 1;
            platform.WaitTime = 0.5f;
        }
        Frames();
        // After one frame the down platform is still at 0.
        Assert.Equal(0, Y(down));
        Frames(4);
        // Four more frames put it at its bottom of -1, with AnimationControl set.
        Assert.Equal((-1f, true), (Y(down), down.AnimationControl));
        Frames();
        Assert.Equal(-0.75f, Y(down));
        Frames();
        // It climbs 0.25 a frame (-0.75, then -0.5), while the up platform stands at 0.75.
        Assert.Equal((-0.5f, 0.75f), (Y(down), Y(up)));
    }

    [Fact]
    public void SteamPlatformLiftsTheHeroThenBobsHimRoundItsTop()
    {
        Host.Reset();
        GameObject hero = Hero();
        SteamPlatform steam = Add<SteamPlatform>();
        steam.MrB = hero;
        // MrB is the object the steam lifts, and 5 is the height he bobs around.
        steam.SteamTop = 5;
        Frames();
        Enter(steam, hero);
        float[] ys = Track(() => Y(hero.transform), 60, 0.125f);
        // The first 0.125 s frame after contact already lifts him to 1.25.
        Assert.Equal(1.25f, ys[0]);
        // From the fourth frame on he stays within about 0.41 of 5, peaking at 5.4 to four places.
        Assert.All(ys.Skip(3), y => Assert.InRange(y, 4.59f, 5.41f));
        Assert.Equal(5.4, ys.Max(), 4);
    }

    [Fact]
    public void MoveDamNegatesItsSpeedsAndMoveDam2MovesLeft()
    {
        Host.Reset();
        MoveDam dam = Add<MoveDam>();
        dam.MovdDamSpeedBouncy = 2;
        MoveDam2 dam2 = Add<MoveDam2>();
        Frames(2);
        // After two frames the set 2 reads -2 and the unset MoveDamSpeed reads -3, while MoveDam2
        // has moved 0.5 left.
        Assert.Equal((-3f, -2f, -0.5f), (dam.MoveDamSpeed, dam.MovdDamSpeedBouncy, X(dam2)));
    }

    [Fact]
    public void WaterDropFallsHoldsAndStartsAgain()
    {
        Host.Reset();
        WaterDrop drop = Add<WaterDrop>();
        // A drop under a raised parent keeps its heights in the parent's space.
        WaterDrop raised = Add<WaterDrop>("Drop", 0, 10);
        // The raised drop starts at world 10 under a parent at 10, so it is at local 0 and GroundY
        // -1 is world 9.
        raised.transform.parent = Make("Cave", 0, 10).transform;
        foreach (WaterDrop each in new[] { drop, raised })
        {
            each.GroundY = -1;
            each.SourceAniTime = 0.5f;
            each.GroundAniTime = 0.5f;
        }
        Frames(5);
        // After five frames the plain drop is on the ground at -1 with AniGround set, and the
        // raised one is at 9.
        Assert.Equal((-1f, true, 9f), (Y(drop), drop.AniGround, Y(raised)));
        Frames();
        // One frame later both are back at their sources, 0 and 10, with AniGround cleared.
        Assert.Equal((0f, false, 10f), (Y(drop), drop.AniGround, Y(raised)));
        Frames(2);
        // Two more frames and it has fallen 0.25.
        Assert.Equal(-0.25f, Y(drop));
    }

    [Fact]
    public void TribeKidPopsUpAfterItsDelay()
    {
        Host.Reset();
        PopUp_Tribe_Kid kid = Add<PopUp_Tribe_Kid>();
        // Under a raised parent the kid rises as far.
        PopUp_Tribe_Kid raised = Add<PopUp_Tribe_Kid>("Kid", 0, 10);
        raised.transform.parent = Make("Village", 0, 10).transform;
        // A 0.5 s delay is two default frames.
        kid.StartDelayTime = raised.StartDelayTime = 0.5f;
        Frames(2);
        // After two frames the kid is at 2 with AnimationControl still off.
        Assert.Equal((2f, false), (Y(kid), kid.AnimationControl));
        Frames(2);
        // Two frames more, the kid is at 4 with AnimationControl on, and the raised kid has risen
        // the same 4, from 10 to 14.
        Assert.Equal((4f, true, 14f, true), (Y(kid), kid.AnimationControl, Y(raised), raised.AnimationControl));
    }
}
