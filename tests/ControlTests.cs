/*
 * Covers the in-match controls: trigger and collision handlers on the save, miss, keeper-dive,
 * stop and explosion scripts; the touch buttons for pass, sprint and player switch; a touch debug
 * overlay; and the small-screen menu and shot tutorial. Touches are queued with Engine.Touch,
 * built by TouchAt, and read on the next Engine.Frame. Many of the flags checked here are statics
 * shared between tests, so each test sets them explicitly before relying on them and clears
 * kick-off flags afterwards.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ControlTests : GameTest
{
    /// <summary>
    /// Builds a single touch at a screen position. The phase defaults to Began; the pass press
    /// passes Ended instead.
    /// </summary>
    static Touch TouchAt(float x, float y, TouchPhase phase = TouchPhase.Began) => new Touch { position = new Vector2(x, y), phase = phase };

    [Fact]
    public void BallContactsPlaySoundsDiveStopAndExplode()
    {
        AudioClip save = new AudioClip(), miss = new AudioClip();
        PlaySaveSound saver = Add<PlaySaveSound>(p => { With<AudioSource>(p.gameObject); p.saveSound = save; });
        ShotMissed missed = Add<ShotMissed>(p => { With<AudioSource>(p.gameObject); p.missSound = miss; });
        // The keeper gets an Animation component so the names of the dives it plays can be read
        // back from played.
        GoalKeeper_Script2 keeper = Add<GoalKeeper_Script2>(k => With<Animation>(k.gameObject));
        GoalKeeperJump2 left = Add<GoalKeeperJump2>(j => { j.gameObject.tag = "GoalKeeper_Jump_Left"; j.goalKeeper = keeper; });
        GoalKeeperJump2 right = Add<GoalKeeperJump2>(j => { j.gameObject.tag = "GoalKeeper_Jump_Right"; j.goalKeeper = keeper; });
        StopBall stopper = Add<StopBall>();
        Engine.Frame();
        GameObject ball = Ball();
        Rigidbody body = ball.GetComponent<Rigidbody>();

        Enter(saver, ball);
        Enter(missed, ball);
        Assert.Same(save, saver.GetComponent<AudioSource>().played.Single());
        Assert.Same(miss, missed.GetComponent<AudioSource>().played.Single());

        // The ball's velocity decides whether the dive trigger reacts. At (0, 0, -4) the right
        // trigger plays nothing, while at (1, 0, -10) the same trigger makes the keeper jump
        // right.
        body.velocity = new Vector3(0, 0, -4);
        Enter(right, ball);
        Assert.Empty(keeper.GetComponent<Animation>().played);
        body.velocity = new Vector3(1, 0, -10);
        Enter(right, ball);
        Assert.Equal(GoalKeeper_Script2.GoalKeeper_State.JUMP_RIGHT, keeper.state);
        Enter(left, ball);
        Assert.Equal(GoalKeeper_Script2.GoalKeeper_State.JUMP_LEFT, keeper.state);
        // Just the two reacting entries added names, in order. At this velocity the left trigger
        // plays the high left dive.
        Assert.Equal(new[] { "playerDiveRight", "playerDiveLeftHigh" }, keeper.GetComponent<Animation>().played);

        // StopBall's collision handler brings the ball to a standstill.
        Collide(stopper, ball);
        Assert.Equal(0, body.velocity.magnitude);
    }

    [Fact]
    public void StrongShotExplodesAndPushesNearbyBodies()
    {
        // The launcher object is named Launcher. Its powerOfShot decides whether the wall
        // explodes: at 5 no Explosion(Clone) appears, and at 9 one does.
        launcher shot = Add<launcher>(l => l.powerOfShot = 5, "Launcher");
        GameObject prefab = Obj("Explosion");
        CreateExplosion wall = Add<CreateExplosion>(c => c.explosionPrefab = prefab);
        wall.transform.position = new Vector3(0, 0, 10);
        GameObject near = Ball("Near");
        near.transform.position = new Vector3(0, 0, 13);
        GameObject far = Ball("Far");
        far.transform.position = new Vector3(0, 0, 25);
        Collide(wall, near);
        Assert.Null(GameObject.Find("Explosion(Clone)"));
        shot.powerOfShot = 9;
        Collide(wall, near);
        // The clone spawns at the wall's position. It pushes the ball 3 units away (13 - 10)
        // outward along z, and leaves the ball 15 units away (25 - 10) at rest.
        Assert.Equal(new Vector3(0, 0, 10), GameObject.Find("Explosion(Clone)").transform.position);
        Assert.True(near.GetComponent<Rigidbody>().velocity.z > 0);
        Assert.Equal(0, far.GetComponent<Rigidbody>().velocity.magnitude);
    }

    [Fact]
    public void TouchControlsPassSprintAndSwitchOncePerTouch()
    {
        GameObject sphere = Obj("Sphere");
        Sphere ball = With<Sphere>(sphere);
        Pass_Script pass = Add<Pass_Script>(p => { With<GUITexture>(p.gameObject); p.sphere = sphere; p.Gameplay1 = Skin(1); });
        sprint run = Add<sprint>(s => s.btnLeft = With<GUITexture>(Obj()));
        // The sprint button covers 0..100 on both axes, so a touch at (50, 50) lands on it. The
        // switch button covers x 500..600, so a touch at (550, 50) lands there.
        run.btnLeft.pixelInset = new Rect(0, 0, 100, 100);
        sprint_area area = Add<sprint_area>(s => With<GUITexture>(s.gameObject));
        switchbutton swap = Add<switchbutton>(s => s.switch_ply = With<GUITexture>(Obj()));
        swap.switch_ply.pixelInset = new Rect(500, 0, 100, 100);
        Engine.Frame();
        // One frame is enough for the sprint area to set its own inset, without any touch.
        Assert.Equal(new Rect(832, -50.4f, 89.6f, 50.4f), area.GetComponent<GUITexture>().pixelInset);

        // With time stopped, an Ended touch away from the sprint and switch buttons presses pass.
        // The test expects time to run again and sprint to stay off.
        Time.timeScale = 0;
        Engine.Touch(TouchAt(800, -50, TouchPhase.Ended));
        Engine.Frame();
        Assert.True(ball.pressiPhonePassButton);
        Assert.Equal(1, Time.timeScale);
        Assert.False(sprint.sprint_bool);
        Engine.Touch(TouchAt(50, 50));
        Engine.Frame();
        Assert.False(ball.pressiPhonePassButton);
        Assert.True(sprint.sprint_bool);
        // Engine.Touch() with no argument clears the touches, and a press and release of Q then
        // turns sprint off.
        Engine.Touch();
        Engine.Press(KeyCode.Q);
        Engine.Release(KeyCode.Q);
        Engine.Frame();
        Assert.False(sprint.sprint_bool);

        // The switch fires once per touch. A touch on the button sets manual_bool and
        // switch_button_bool and clears check4_bool. Another frame with the same touch leaves
        // manual_bool off. A touch elsewhere and then back on the button makes it fire again.
        Sphere.manual_bool = false;
        new_check_switch.check4_bool = true;
        Engine.Touch(TouchAt(550, 50));
        Engine.Frame();
        Assert.True(Sphere.manual_bool && new_check_switch.switch_button_bool);
        Assert.False(new_check_switch.check4_bool);
        Sphere.manual_bool = false;
        Engine.Frame();
        Assert.False(Sphere.manual_bool);
        Engine.Touch(TouchAt(50, 50));
        Engine.Frame();
        Engine.Touch(TouchAt(550, 50));
        Engine.Frame();
        Assert.True(Sphere.manual_bool);

        ball.pressiPhonePassButton = false;
        // With both kick-off flags set, the pass skin's first custom style is drawn, and clicking
        // its centre presses pass. Both flags are statics, so the test clears them again.
        InGameState_Script.kickoff_main_bool = InGameState_Script.kickoff_OOP_bool = true;
        Engine.Touch();
        Engine.Frame();
        Click(pass.Gameplay1.customStyles[0]);
        Assert.True(ball.pressiPhonePassButton);
        InGameState_Script.kickoff_main_bool = InGameState_Script.kickoff_OOP_bool = false;
    }

    [Fact]
    public void TouchDebugShowsTheFlagAndTheFirstTouch()
    {
        // checktouch runs as on Android. With no touch it draws only the flag text, and reading
        // the absent touch must log no error.
        Engine.SetPlatform(RuntimePlatform.Android);
        Add<checktouch>(c => c.shah1 = With<GUITexture>(Obj()));
        Engine.Frame();
        Assert.Equal(new[] { "False" }, Engine.Drawn.Select(d => d.text));
        Assert.Empty(Engine.Errors);
        Engine.Touch(TouchAt(12, 34));
        Engine.Frame();
        // A touch adds its position as text, formatted by Vector2.ToString with two decimals.
        Assert.Equal(new[] { "False", "(12.00, 34.00)" }, Engine.Drawn.Select(d => d.text));
    }

    [Fact]
    public void SmallScreensContinueSetAdFlagsAndGuideTheShot()
    {
        // The clicks are fractions of a 1280 × 720 screen. (704, 36) and (10, 612) are expected to
        // store Pause and RewardVideo as 1, while Load stays 0.
        Ads();
        tutorials guide = Add<tutorials>(t => t.HandImg = Obj("Hand"));
        Add<DisplayAdsScript>();
        Engine.Frame();
        Assert.True(guide.HandImg.activeSelf);
        Engine.Click(1280 * 0.55f, 720 * 0.05f);
        Engine.Click(10, 720 * 0.85f);
        Assert.Equal((1, 1, 0), (PlayerPrefs.GetInt("Pause"), PlayerPrefs.GetInt("RewardVideo"), PlayerPrefs.GetInt("Load")));

        // Holding Q hides the tutorial hand. Once turntaken is set, the hand is still hidden at
        // 1.9 s and shown again by 2.1 s.
        Engine.Press(KeyCode.Q);
        Engine.Frame();
        Assert.False(guide.HandImg.activeSelf);
        Engine.Release(KeyCode.Q);
        SimpleSoundLogic.turntaken = true;
        Engine.Seconds(1.9f);
        Assert.False(guide.HandImg.activeSelf);
        Engine.Seconds(0.2f);
        Assert.True(guide.HandImg.activeSelf);
        // MainMenu stores LevelLoad 0 by the next frame.
        guide.MainMenu();
        Engine.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("LevelLoad"));

        // tap_to_continue loads scene 1 by itself after a frame, and Escape then loads scene 8.
        Add<tap_to_continue>();
        Engine.Frame();
        Assert.Equal(new[] { "1" }, Engine.Loads);
        Engine.Press(KeyCode.Escape);
        Engine.Frame();
        Assert.Equal("8", Engine.Loads.Last());
    }
}
