// Slots, movers, the obstacle, camera shakes and countdowns.
using System;
using EZCameraShake;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the movement, obstacle, camera shake and countdown components through key presses,
/// collision and trigger messages sent to them, and elapsed frames. The tests check positions,
/// speeds, time scale and labels. Each shake test puts a Main Camera with a CameraShaker at (0, 1,
/// -10) and expects it back exactly there once the shake has ended. Run rounds every span to whole
/// 1/30 s frames, so each timed case is a sum of frames.
/// </summary>
public class PlayTests : SceneTest
{
    static Transform Camera()
    {
        GameObject camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(0, 1, -10);
        camera.AddComponent<CameraShaker>();
        // The shake tests compare this camera's world position against the rest point set here.
        return camera.transform;
    }

    [Fact]
    public void SlotButtonsArrowsAndKeypadPutThePlayerOnTheirSlots()
    {
        MoveToThisSlot slots = Place<MoveToThisSlot>();
        Transform player = new GameObject("Player") { tag = "Player" }.transform;
        Transform[] all = { slots.Obj1, slots.Obj2, slots.Obj3, slots.Obj4, slots.AdvObj1, slots.AdvObj2, slots.AdvObj3,
            slots.AdvObj4, slots.AdvObj5, slots.AdvObj6, slots.AdvObj7, slots.AdvObj8, slots.AdvObj9 };
        for (int i = 0; i < all.Length; i++)
        {
            // The slots get distinct x positions from 1 to 13, so each position check shows
            // exactly which slot the player is on.
            all[i].position = new Vector3(i + 1, 0, 0);
        }
        // The four slot buttons move the player at once, without a frame.
        foreach ((Action slot, Transform at) in new (Action, Transform)[] { (slots.Slot1, slots.Obj1), (slots.Slot2, slots.Obj2), (slots.Slot3, slots.Obj3), (slots.Slot4, slots.Obj4) })
        {
            slot();
            Assert.Equal(at.position, player.position);
        }
        // A frame shorter than the fixed step runs no FixedUpdate; the key still counts.
        Host.Press(KeyCode.UpArrow);
        Host.Frame(0.01f);
        Assert.Equal(slots.Obj2.position, player.position);
        // The arrows map up, left, down and right to Obj2, Obj1, Obj4 and Obj3. The keypad's 3x3
        // layout maps onto AdvObj1 to AdvObj9, with 7, 8 and 9 as the top row.
        foreach ((KeyCode key, Transform at) in new[] {
            (KeyCode.UpArrow, slots.Obj2), (KeyCode.LeftArrow, slots.Obj1), (KeyCode.DownArrow, slots.Obj4), (KeyCode.RightArrow, slots.Obj3),
            (KeyCode.Keypad7, slots.AdvObj1), (KeyCode.Keypad8, slots.AdvObj2), (KeyCode.Keypad9, slots.AdvObj3),
            (KeyCode.Keypad4, slots.AdvObj4), (KeyCode.Keypad5, slots.AdvObj5), (KeyCode.Keypad6, slots.AdvObj6),
            (KeyCode.Keypad1, slots.AdvObj7), (KeyCode.Keypad2, slots.AdvObj8), (KeyCode.Keypad3, slots.AdvObj9) })
        {
            Host.Press(key);
            Host.Frame(FrameTime);
            Assert.Equal(at.position, player.position);
        }
    }

    [Fact]
    public void EnemyWalksToItsTargetAt4UnitsASecondAndPicksAnotherOnArrival()
    {
        MoveTowardsMultiplePosotions enemy = Place<MoveTowardsMultiplePosotions>();
        enemy.maxRange = 2;
        enemy.target1.position = new Vector3(0.1f, 0, 0);
        enemy.target2.position = new Vector3(100, 0, 0);
        Host.Frame(FrameTime);
        // One frame with maxRange 2 leaves the enemy at x 0.08, still short of target1 at 0.1.
        Assert.Equal(new Vector3(0.08f, 0, 0), enemy.transform.position);

        enemy.minRange = 2;
        // Narrowing the range to 2..3 makes the pick asserted next equal 2. Within one second the
        // enemy reaches target1 and then heads for target2 at x 100, ending near x 4.
        enemy.maxRange = 3;
        Run(1);
        Assert.Equal(2, enemy.random);
        Assert.InRange(enemy.transform.position.x, 3.9f, 4.1f);
    }

    [Fact]
    public void EnemySpeedRisesWithTimeSinceLoad()
    {
        MoveTowardsMultiplePosotions enemy = Place<MoveTowardsMultiplePosotions>();
        // Each pair is a time since load and the speed reached by then: 4 at 5 s, then one more by
        // each of 15, 25, 40, 60, 85 and 101 s.
        foreach ((float until, int speed) in new[] { (5f, 4), (15f, 5), (25f, 6), (40f, 7), (60f, 8), (85f, 9), (101f, 10) })
        {
            // Running only the difference keeps every check on total time since load.
            Run(until - Time.timeSinceLevelLoad);
            Assert.Equal(speed, enemy.speed);
        }
    }

    [Fact]
    public void BackgroundTrailsAPointOneUnitAlongItsTargetsXAxisSmoothly()
    {
        MoveBG background = Place<MoveBG>();
        // The goal is one unit past the target along x, at (3, 5, 0). After 0.1 s the background
        // is only partway there; three seconds later it is within 0.01 of the goal.
        background.target.position = new Vector3(2, 5, 0);
        Run(0.1f);
        Assert.InRange(background.transform.position.x, 0.1f, 2.9f);
        Run(3);
        Assert.InRange(Vector3.Distance(new Vector3(3, 5, 0), background.transform.position), 0, 0.01f);
    }

    [Fact]
    public void ObstacleHidesThePlayerAndSlowsTimeOnlyWhenThePlayerHitsIt()
    {
        DeactivatePlayer obstacle = Place<DeactivatePlayer>();
        obstacle.player = new GameObject("Player") { tag = "Player" };
        // A collision from any other object is ignored: the player stays active and the time scale
        // stays 1.
        obstacle.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("Rock") });
        Assert.True(obstacle.player.activeSelf);
        Assert.Equal(1, Time.timeScale);
        obstacle.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = obstacle.player });
        Assert.False(obstacle.player.activeSelf);
        Assert.Equal(0.2f, Time.timeScale);
    }

    [Fact]
    public void LeftShiftShakesTheCameraThenItSettlesAtRest()
    {
        Transform camera = Camera();
        Place<ShakeOnKeyPress>();
        Host.Frame(FrameTime);
        Host.Press(KeyCode.LeftShift);
        // 0.1 s after Left Shift the camera is off its rest point. Five more seconds let the shake
        // fade and return it exactly to rest.
        Run(0.1f);
        Assert.NotEqual(new Vector3(0, 1, -10), camera.position);
        Run(5);
        Assert.Equal(new Vector3(0, 1, -10), camera.position);
    }

    [Fact]
    public void TriggerZoneShakesWhileThePlayerIsInsideAndFadesOutAfterItLeaves()
    {
        Transform camera = Camera();
        ShakeOnTrigger zone = Place<ShakeOnTrigger>();
        Collider player = new GameObject("Player") { tag = "Player" }.AddComponent<Collider>();
        Run(0.5f);
        // An untagged object entering the zone causes no shake.
        zone.gameObject.SendMessage("OnTriggerEnter", new GameObject("Ball").AddComponent<Collider>());
        Run(1);
        Assert.Equal(new Vector3(0, 1, -10), camera.position);

        zone.gameObject.SendMessage("OnTriggerEnter", player);
        Run(1);
        Assert.NotEqual(new Vector3(0, 1, -10), camera.position);
        // After the player leaves, the shake fades and the camera must be exactly at rest within
        // 3.1 s.
        zone.gameObject.SendMessage("OnTriggerExit", player);
        Run(3.1f);
        Assert.Equal(new Vector3(0, 1, -10), camera.position);
    }

    [Fact]
    public void DistanceShakeIsStrongNearTheObjectAndNoneAtDistanceOrBeyond()
    {
        Transform camera = Camera();
        ShakeByDistance quake = Place<ShakeByDistance>();
        // Player starts at the same point as the shaking object, which gives the strongest shake.
        // Moved exactly Distance away, the shake is none.
        Run(0.2f);
        Assert.NotEqual(new Vector3(0, 1, -10), camera.position);
        quake.Player.transform.position = new Vector3(quake.Distance, 0, 0);
        Run(0.2f);
        Assert.Equal(new Vector3(0, 1, -10), camera.position);
    }

    [Fact]
    public void CountDownRepeats321AndItsGameClockStopsAtZero()
    {
        CountDown countDown = Place<CountDown>();
        // The steps add up to 0.1, 1.6, 2.6, 3.6 and 63.6 s. The countdown shows 3, 2, 1 and back
        // to 3, and reads 3 again after twenty more cycles. The clock, which would be below zero
        // by then, holds at 0.
        foreach ((float seconds, string countdown, string clock) in new[] { (0.1f, "3", "60"), (1.5f, "2", "59"), (1, "1", "58"), (1, "3", "57"), (60, "3", "0") })
        {
            Run(seconds);
            Assert.Equal((countdown, clock), (countDown.currCountdownValueText.text, countDown.gameTimeText.text));
        }
    }

    [Fact]
    public void InvokedGameClockRunsFrom60AndStopsAtZeroWhileTheResetLabelCycles()
    {
        InvokeCountDown clock = Place<InvokeCountDown>();
        // At 60 s the clock and the reset label both read 0. Ten seconds later the clock still
        // holds 0 while the reset label has moved on to 2.
        foreach ((float seconds, string reset, string end) in new[] { (1f, "3", "59"), (59, "0", "0"), (10, "2", "0") })
        {
            Run(seconds);
            Assert.Equal((reset, end), (clock.ResetTimerText.text, clock.EndEndGamerText.text));
        }
    }
}
