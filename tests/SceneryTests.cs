/*
 * These tests check scenery, camera and crowd scripts by placing objects, running the simulated
 * engine for set times and then reading transforms, active flags, played animation and audio
 * lists, and requested scene loads. Each test builds its scene with the GameTest helpers, then
 * steps time with Engine.Seconds or Engine.Frame between assertions, so the expected values depend
 * on total elapsed time. Some scripts keep static flags, and static fields keep their values from
 * one test to the next, so tests that read those flags set them first.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneryTests : GameTest
{
    /// <summary>
    /// Creates a new object, moves it to the given world position and returns its transform, for
    /// use as a waypoint or camera target.
    /// </summary>
    static Transform At(float x, float y, float z)
    {
        Transform t = Obj().transform;
        t.position = new Vector3(x, y, z);
        return t;
    }

    /// <summary>Sets every GameObject field to a new inactive object, as the Inspector would.</summary>
    static void Inactive(Component c)
    {
        // GetFields() with no arguments returns only public fields, so private GameObject fields
        // are left unassigned. Each object is named after its field, which keeps them apart in the
        // scene.
        foreach (var f in c.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            GameObject o = Obj(f.Name);
            o.SetActive(false);
            f.SetValue(c, o);
        }
    }

    [Fact]
    public void IntroFlightPausesAtEachTriggerThenShowsThePlayers()
    {
        gamestart_camera cam = Add<gamestart_camera>(c =>
        {
            With<AudioSource>(c.gameObject);
            Inactive(c);
            c.cam_target1 = At(0, 0, 100);
            c.cam_target2 = At(100, 0, 100);
            c.cam_target3 = At(100, 0, 0);
            c.cam_target4 = At(0, 0, 0);
            c.cam_target5 = At(0, 50, 0);
            c.cam_last_point = At(0, 100, 0);
        });
        // One second into the first leg the camera is at z 15 on its way to target1 at z 100, so
        // it moves about 15 units per second.
        Engine.Seconds(1);
        Assert.Equal(15, cam.transform.position.z, 1);
        // After the object named "1st" enters, z stays at 15 for 1.9 s with blast1 shown. By 3 s
        // after entry, x has passed 10, so the camera has resumed toward target2.
        Enter(cam, Obj("1st"));
        Engine.Seconds(1.9f);
        Assert.Equal(15, cam.transform.position.z, 1);
        Assert.True(cam.blast1.activeSelf);
        Engine.Seconds(1.1f);
        Assert.True(cam.transform.position.x > 10);
        Enter(cam, Obj("4th"));
        Engine.Seconds(1.1f);
        // This position is recorded just before "5th" so that the length of the pause can be
        // measured.
        Vector3 before = cam.transform.position;
        Enter(cam, Obj("5th"));
        Engine.Frame();
        Assert.True(cam.ply_5.activeSelf && cam.OOp_9.activeSelf && cam.ref_2.activeSelf);
        // The camera stays still for at least 14.9 s after "5th" and has risen more than 5 units
        // by 16 s, which puts the hold at about 15 s.
        Engine.Seconds(14.9f);
        Assert.Equal(before, cam.transform.position);
        Engine.Seconds(1.1f);
        Assert.True(cam.transform.position.y > before.y + 5);
        Enter(cam, Obj("last cube"));
        Engine.Frame();
        // Only one scene load is expected, and it is requested by name as the string "10".
        Assert.Equal("10", Engine.Loads.Single());
    }

    [Fact]
    public void GoalCamerasFlyToTheGoalAndBackWithTheirEffects()
    {
        oop_Cam_point oop = Add<oop_Cam_point>(c =>
        {
            Inactive(c);
            c.cam_target1 = At(0, 0, 100);
            c.origin_point = At(0, 0, -30);
        });
        ply_cam_script ply = Add<ply_cam_script>(c =>
        {
            Inactive(c);
            c.cam_target1 = At(100, 0, 0);
            c.return_point = At(-30, 0, 0);
        });
        // After the first frame both primary effects are on, but OP_effect2 stays off until the
        // camera has reached its target one second later.
        Engine.Frame();
        Assert.True(oop.OP_effect.activeSelf && ply.ply_effect.activeSelf);
        Assert.False(oop.OP_effect2.activeSelf);
        Engine.Seconds(1);
        Assert.True(oop.OP_effect2.activeSelf && ply.ply_effect2.activeSelf);
        Assert.Equal(new Vector3(0, 0, 100), oop.transform.position);
        Assert.Equal(new Vector3(100, 0, 0), ply.transform.position);
        // At 9 s all four effects are off and both static return_bool flags are set. By 14 s both
        // cameras have reached their return points.
        Engine.Seconds(8);
        Assert.False(oop.OP_effect.activeSelf || oop.OP_effect2.activeSelf || ply.ply_effect.activeSelf || ply.ply_effect2.activeSelf);
        Assert.True(oop_Cam_point.return_bool && ply_cam_script.return_bool);
        Engine.Seconds(5);
        Assert.False(oop.OP_effect.activeSelf || ply.ply_effect.activeSelf);
        Assert.Equal(new Vector3(0, 0, -30), oop.transform.position);
        Assert.Equal(new Vector3(-30, 0, 0), ply.transform.position);
    }

    [Fact]
    public void CelebrationSwitchesCamerasAndRaisesTheDialogAndChampionFlags()
    {
        // These three static flags are reset because earlier tests may have left them changed.
        champion_Cam.show_champion_bool = false;
        celebration.camera_Switch = false;
        UI.continue_1_bool = true;
        celebration fly = Add<celebration>(c => c.cam_last_point = At(0, 0, 60));
        friendly_win_camera1 win = Add<friendly_win_camera1>(c => c.cam_last_point = At(0, 0, 60));
        camera_control control = Add<camera_control>(Inactive);
        control.camera1.SetActive(true);
        control.camera2.SetActive(true);
        Add<champion_Cam>();
        Engine.Seconds(1);
        // Both cameras head for z 60 at different speeds: after one second celebration is at z 6
        // and friendly_win_camera1 is at z 7.5.
        Assert.Equal(6, fly.transform.position.z, 1);
        Assert.Equal(7.5f, win.transform.position.z, 1);
        Assert.False(control.camera2.activeSelf);
        Assert.True(control.running.activeSelf);

        // When "last cube" reaches both cameras, the camera switch and the dialog flag are raised,
        // continue_1_bool is cleared, and camera_control swaps camera1 and the running object for
        // camera2 and celebration_idle.
        Enter(fly, Obj("last cube"));
        Enter(win, Obj("last cube"));
        Engine.Frame();
        Assert.True(celebration.camera_Switch && friendly_win_camera1.show_dailog);
        Assert.False(UI.continue_1_bool);
        Assert.True(control.camera2.activeSelf && control.celebration_idle.activeSelf);
        Assert.False(control.camera1.activeSelf || control.running.activeSelf);
        // The champion flag stays false at 8.9 s after the switch and is true by 9.1 s, so it is
        // raised about 9 s in.
        Engine.Seconds(8.9f);
        Assert.False(champion_Cam.show_champion_bool);
        Engine.Seconds(0.2f);
        Assert.True(champion_Cam.show_champion_bool);
    }

    [Fact]
    public void FollowCamerasCircleLookAndClampThePitch()
    {
        // RotateCamera runs with an object named "CenterCircle" present in the scene.
        Obj("CenterCircle");
        RotateCamera circle = Add<RotateCamera>();
        circle.transform.position = new Vector3(10, 0, 0);
        Player_Controlled_Keeper_Camera keeper = Add<Player_Controlled_Keeper_Camera>(c => c.target = At(0, 0, -5));
        MouseLook1 look = Add<MouseLook1>(c => With<Rigidbody>(c.gameObject));
        Engine.SetAxis("Mouse X", 1);
        Engine.SetAxis("Mouse Y", 1);
        Engine.Seconds(1);
        // The camera keeps radius 10 about the origin and moves along a chord of length 2 in one
        // second. On a radius of 10 that chord is about 11.5 degrees of arc.
        Assert.Equal(10, circle.transform.position.magnitude, 1);
        Assert.Equal(2, Vector3.Distance(circle.transform.position, new Vector3(10, 0, 0)), 1);
        // The keeper camera at the origin looks toward its target at z -5, so its forward vector
        // points along -z.
        Assert.Equal(-1, keeper.transform.forward.z, 3);
        Assert.True(look.GetComponent<Rigidbody>().freezeRotation);
        // With both mouse axes held at 1 for one second, pitch is clamped to 300 (that is, -60
        // degrees). Yaw has turned 900 degrees, which wraps to 180.
        Assert.Equal(300, look.transform.localEulerAngles.x, 1);
        Assert.Equal(900 % 360, look.transform.localEulerAngles.y, 0);
    }

    [Fact]
    public void SceneryShuttlesSpinsScrollsAndHoldsItsShadow()
    {
        MainMenuBallScript ball = Add<MainMenuBallScript>(b => { b.Wp1 = At(0, 0, 20).gameObject; b.Wp2 = At(0, 0, 0).gameObject; });
        MainMenuDefender defender = Add<MainMenuDefender>(d => { With<Animation>(d.gameObject); d.Wp1 = At(20, 0, 0).gameObject; d.Wp2 = At(0, 0, 0).gameObject; }, "Defender");
        RotateBall spin = Add<RotateBall>();
        Scroll_Mapping map = Add<Scroll_Mapping>(s => With<Renderer>(s.gameObject));
        ScrollBehaviour scroll = Add<ScrollBehaviour>(s => { With<Renderer>(s.gameObject).materials = new[] { new Material(), new Material() }; s.materialIndex = 1; });
        Sombra_Script shadow = Add<Sombra_Script>();
        WindDirectionScript wind = Add<WindDirectionScript>(w => w.windzone = Obj());
        wind.windzone.transform.rotation = Quaternion.Euler(0, 45, 0);
        Engine.Seconds(1);
        // The ball starts at the origin and after one second is at z 10 on its way to Wp1 at z 20.
        // By 2.5 s it faces back toward Wp2 and has left z 20.
        Assert.Equal(10, ball.transform.position.z, 0);
        // After one second the spin is 30 degrees around y, and both texture scrolls have moved
        // their x offset by 0.2.
        Assert.Equal(30, spin.transform.localEulerAngles.y, 1);
        Assert.Equal(0.2f, map.GetComponent<Renderer>().material.mainTextureOffset.x, 2);
        Assert.Equal(0.2f, scroll.GetComponent<Renderer>().materials[1].mainTextureOffset.x, 2);
        // The shadow holds an x rotation of 270. The wind object copies the windzone's 45-degree
        // yaw.
        Assert.Equal(270, shadow.transform.rotation.eulerAngles.x, 1);
        Assert.Equal(45, wind.transform.rotation.eulerAngles.y, 1);
        Assert.Equal("run", defender.GetComponent<Animation>().played.Last());
        Engine.Seconds(1.5f);
        Assert.True(ball.transform.forward.z < 0);
        Assert.True(ball.transform.position.z < 20);
    }

    [Fact]
    public void CrowdLightsBenchAndChampionsAnimateOnTheirTimers()
    {
        lights_scripts lights = Add<lights_scripts>(Inactive);
        GameObject[] all = { lights.light1, lights.light2, lights.light3, lights.light4 };
        animation_looss idle = Add<animation_looss>(a => With<Animation>(a.gameObject));
        bench_plauers bench = Add<bench_plauers>(b => With<Animation>(b.gameObject));
        champioms champion = Add<champioms>(c => With<Rigidbody>(c.gameObject));
        // Exactly one of the four lights is on at 0.35 s and again at 1.15 s, so the lights take
        // turns rather than lighting together.
        Engine.Seconds(0.35f);
        Assert.Equal(1, all.Count(l => l.activeSelf));
        Engine.Seconds(0.8f);
        Assert.Equal(1, all.Count(l => l.activeSelf));
        Assert.Equal(5, idle.GetComponent<Animation>().played.Count);
        // At 3 s the champion is moving upward and the bench has played nothing yet. By 3.1 s the
        // bench has played "reposo" exactly once.
        Engine.Seconds(1.85f);
        Assert.True(champion.GetComponent<Rigidbody>().velocity.y > 0);
        Assert.Empty(bench.GetComponent<Animation>().played);
        Engine.Seconds(0.1f);
        Assert.Equal("reposo", bench.GetComponent<Animation>().played.Single());
    }

    [Fact]
    public void FansCelebrateWithACheerWhenTheBallArrives()
    {
        FanScript[] fans = Enumerable.Range(0, 3).Select(n => Add<FanScript>(f => { f.gameObject.tag = "Fan"; With<Animation>(f.gameObject); })).ToArray();
        AudioClip cheer = new AudioClip();
        FansCelebrate stand = Add<FansCelebrate>(s => { With<AudioSource>(s.gameObject); s.fan = fans[0]; s.audioClip = cheer; });
        // The first fan starts in a state other than the default, and the assertions below show
        // that a cheer moves every fan to CELEBRATING whatever its earlier state.
        fans[0].state = (FanScript.Fan_State)1;
        Engine.Frame();
        // An entering object that is not the ball plays no sound, while the ball plays the
        // assigned clip once and makes all three tagged fans play "celebrate".
        Enter(stand, Obj("Other"));
        Assert.Empty(stand.GetComponent<AudioSource>().played);
        Enter(stand, Ball());
        Assert.Same(cheer, stand.GetComponent<AudioSource>().played.Single());
        Assert.All(fans, f => Assert.Equal(FanScript.Fan_State.CELEBRATING, f.state));
        Assert.All(fans, f => Assert.Equal("celebrate", f.GetComponent<Animation>().played.Single()));
    }

    [Fact]
    public void ShirtTextureFollowsMatchesWon()
    {
        // With MatchesWon at 2, the shirt material gets the texture at index 2.
        PlayerPrefs.SetInt("MatchesWon", 2);
        ShirtsColor shirt = Add<ShirtsColor>(s =>
        {
            With<Renderer>(s.gameObject);
            s.textures = new[] { new Texture(), new Texture(), new Texture() };
            s.myMaterial = new[] { new Material() };
        });
        Engine.Frame();
        Assert.Same(shirt.textures[2], shirt.myMaterial[0].mainTexture);
    }
}
