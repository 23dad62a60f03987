/*
 * Checks the PlayMaker actions Wait, WakeUp, WakeAllRigidBodies, Vector3PerSecond and
 * Vector3RotateTowards. Each action is attached through Run and driven by host frames. The tests
 * then read the action's Finished flag, the events its Fsm sent, or the values it changed. The
 * time-based checks depend on the frame step and on Time.timeScale.
 */
using System.Linq;
using System.Threading;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using UnityEngine;
using Xunit;
using static Play;

// Each action runs as PlayMaker runs it: Reset, its fields set, then OnEnter and OnUpdate by frame.
public class PlayMakerTests
{
    /// <summary>
    /// Puts the action on a new PlayMakerFSM on the given owner, or on a fresh object named Owner
    /// when none is given; host frames then drive it.
    /// </summary>
    static T Run<T>(T action, GameObject owner = null) where T : FsmStateAction
    {
        (owner ?? Make("Owner")).AddComponent<PlayMakerFSM>().Action = action;
        return action;
    }

    [Fact]
    public void WaitFinishesAndSendsItsEventOnceTheTimeHasPassed()
    {
        Host.Reset();
        Wait wait = new Wait();
        wait.Reset();
        wait.finishEvent = new FsmEvent();
        Run(wait);
        // Three 0.25 s frames (0.75 s) do not finish the wait and six (1.5 s) do, so Reset leaves
        // a time above 0.75 s and at most 1.5 s.
        Frames(3);
        Assert.False(wait.Finished);
        Frames(3);
        Assert.True(wait.Finished);
        // Sent records each event the fsm got, and the finish event appears exactly once.
        Assert.Equal(new[] { wait.finishEvent }, wait.Fsm.Sent);
    }

    [Fact]
    public void WaitEndsAtOnceForNoTimeAndOnTheRealClockWithRealTime()
    {
        Host.Reset();
        Wait now = new Wait();
        now.Reset();
        now.time = 0;
        Wait real = new Wait();
        real.Reset();
        real.time = 0.2f;
        real.realTime = true;
        Run(now);
        Run(real);
        // With timeScale 0 only the real clock can advance the second wait.
        Time.timeScale = 0;
        Frames();
        Assert.Equal((true, false), (now.Finished, real.Finished));
        // The zero-time wait finishes at once and still sends its finish event, which is null
        // here.
        Assert.Equal(new FsmEvent[] { null }, now.Fsm.Sent);
        // 250 ms of sleep passes the 0.2 s real-time limit.
        Thread.Sleep(250);
        Frames();
        Assert.True(real.Finished);
    }

    [Fact]
    public void WakeUpWakesTheBodyOfTheOwnerOrOfTheGivenObject()
    {
        Host.Reset();
        Rigidbody own = Add<Rigidbody>();
        Rigidbody other = Add<Rigidbody>();
        own.Sleep();
        other.Sleep();
        WakeUp mine = new WakeUp();
        mine.Reset();
        // A default FsmOwnerDefault targets the owner, so only own wakes.
        mine.gameObject = new FsmOwnerDefault();
        Run(mine, own.gameObject);
        Frames();
        Assert.Equal((true, false, true), (mine.Finished, own.IsSleeping(), other.IsSleeping()));
        WakeUp given = new WakeUp();
        given.Reset();
        given.gameObject = new FsmOwnerDefault { OwnerOption = OwnerDefaultOption.SpecifyGameObject };
        given.gameObject.GameObject.Value = other.gameObject;
        Run(given);
        Frames();
        Assert.False(other.IsSleeping());
    }

    [Fact]
    public void WakeAllRigidBodiesWakesEveryBodyEachFrame()
    {
        Host.Reset();
        Rigidbody[] bodies = { Add<Rigidbody>(), Add<Rigidbody>() };
        bodies[0].Sleep();
        bodies[1].Sleep();
        WakeAllRigidBodies all = new WakeAllRigidBodies();
        all.Reset();
        all.everyFrame = true;
        Run(all);
        Frames();
        Assert.All(bodies, body => Assert.False(body.IsSleeping()));
        bodies[1].Sleep();
        Frames();
        // everyFrame keeps the action running, so Finished stays false and a body put back to
        // sleep is woken the next frame.
        Assert.Equal((false, false), (all.Finished, bodies[1].IsSleeping()));
    }

    [Fact]
    public void Vector3PerSecondScalesItsVectorByTheFrameTime()
    {
        Host.Reset();
        Vector3PerSecond perSecond = new Vector3PerSecond();
        perSecond.Reset();
        perSecond.vector3Variable = new FsmVector3 { Value = new Vector3(6, 0, -2) };
        Run(perSecond);
        Frames();
        // (6, 0, -2) times one 0.25 s frame gives x 1.5 and z -0.5.
        Assert.Equal((1.5f, -0.5f, true), (perSecond.vector3Variable.Value.x, perSecond.vector3Variable.Value.z, perSecond.Finished));
    }

    [Fact]
    public void Vector3RotateTowardsTurnsAtItsSpeed()
    {
        Host.Reset();
        Vector3RotateTowards rotate = new Vector3RotateTowards();
        rotate.Reset();
        rotate.currentDirection.Value = new Vector3(1, 0, 0);
        rotate.targetDirection.Value = new Vector3(0, 2, 0);
        rotate.rotateSpeed = 90;
        Run(rotate);
        Frames();
        Vector3 turned = rotate.currentDirection.Value;
        // At 90 degrees per second one 0.25 s frame turns 22.5 degrees, and the result already has
        // the target's length 2: 2·cos 22.5 = 1.8478 and 2·sin 22.5 = 0.7654.
        Assert.Equal(new[] { 1.8478, 0.7654, 0 }, new double[] { turned.x, turned.y, turned.z }.Select(v => System.Math.Round(v, 4)));
        Frames(3);
        // Three more frames (67.5 degrees) reach the target, so y is 2.
        Assert.Equal(2, rotate.currentDirection.Value.y, 4);
    }
}
