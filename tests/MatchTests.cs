/*
 * Covers the match flow: the eleven-a-side scenes 10, 11 and 9 driven through the UI HUD's GUI
 * styles, the match clock, and the simpler AI match with its result panels. Scene builds a HUD on
 * a MainCamera object from a fresh 30-style skin and keeps those styles in a field. Later Click
 * and Drawn calls therefore refer to the newest scene's HUD. Match adds the clock, the kick-off
 * pass button and both goals on top of it. Scene loads are read back in order from Engine.Loads.
 * Clock, goal and kick-off flags are statics, so tests set them before building a scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MatchTests : GameTest
{
    /// <summary>
    /// The custom styles of the skin from the latest Scene call. Tests address the HUD's buttons
    /// and labels by index into this array.
    /// </summary>
    GUIStyle[] styles;
    /// <summary>
    /// The single style of the pass skin made by Match; clicking it starts play.
    /// </summary>
    GUIStyle kickoff;

    /// <summary>A match scene (10), the result scene (11) or scene 9: the HUD on the main camera's object. Loads the level unless the game just did.</summary>
    UI Scene(int level)
    {
        // Skipping the load when the level is already current keeps a repeat out of Engine.Loads,
        // because several tests compare the whole list or index into it.
        if (Application.loadedLevel != level)
        {
            Application.LoadLevel(level);
            Engine.Frame();
        }
        GUISkin skin = Skin(30);
        styles = skin.customStyles;
        // Each scene gets an AdManager with its banner before the HUD is added.
        Ads();
        UI ui = Add<UI>(u =>
        {
            // The tag and the Camera let Camera.main find this object, and through it the
            // InGameState_Script that tests read.
            u.gameObject.tag = "MainCamera";
            With<Camera>(u.gameObject);
            With<InGameState_Script>(u.gameObject);
            With<AudioSource>(u.gameObject);
            u.Gameplay = skin;
            u.BG = new Texture();
        });
        Engine.Frame();
        return ui;
    }

    /// <summary>The eleven-a-side match: clock, goals and the kick-off button.</summary>
    Goal_Script Match()
    {
        // The clock's dress_room object is hidden when half time comes, as the clock test checks.
        Add<timeee>(t => t.dress_room = Obj());
        GUISkin pass = Skin(1);
        kickoff = pass.customStyles[0];
        Add<Pass_Script>(p =>
        {
            With<GUITexture>(p.gameObject);
            p.sphere = With<Sphere>(Obj()).gameObject;
            p.Gameplay1 = pass;
        });
        Add<Goal_Script>();
        // Two goals are added: first a default one, then the player's. The player's goal is
        // returned, and entering the ball into it raises the score label to 1.
        return Add<Goal_Script>(g => g.isPlayerGoal = true);
    }

    [Fact]
    public void CareerMatchIsWonThenTheBracketsSetTheNextOpponents()
    {
        // A career semi-final with one-minute halves. second_team3 and third1 name the later
        // opponents. The stored ply_goals of 4 does not carry into the match: the score reads 1
        // after one goal.
        PlayerPrefs.SetString("ply_team", "Madrid Angles");
        PlayerPrefs.SetString("OOP_team", "Paris Giants");
        PlayerPrefs.SetString("career_mode_select", "true");
        PlayerPrefs.SetString("final_match", "false");
        PlayerPrefs.SetString("semifinal_match", "true");
        PlayerPrefs.SetString("second_team3", "Milan Galaxy");
        PlayerPrefs.SetString("third1", "Barca Demons");
        PlayerPrefs.SetInt("half_minute", 1);
        PlayerPrefs.SetInt("ply_goals", 4);
        InGameState_Script.goal_score_bool = false;
        InGameState_Script.kickoff_main_bool = InGameState_Script.kickoff_OOP_bool = true;
        Application.LoadLevel(10);
        Engine.Frame();
        WinMatch("Paris Giants", 9);
        ResultThenBracket();
        WinMatch("Milan Galaxy", 7);
        ResultThenBracket();
        WinMatch("Barca Demons", 3);
        // Each of the first two rounds loads 10, then 11 for the result and 9 for the bracket. The
        // last round loads 10 and then 12. total_win counts the three wins.
        Assert.Equal(new[] { "10", "11", "9", "10", "11", "9", "10", "12" }, Engine.Loads);
        Assert.Equal(3, PlayerPrefs.GetInt("total_win"));
    }

    /// <summary>Scene 10: the match against this opponent (its crest's style), won 1-0 over two halves.</summary>
    void WinMatch(string opponent, int crest)
    {
        Scene(10);
        Goal_Script goal = Match();
        Engine.Frame();
        // The match opens frozen with the clock at 00 until the kick-off button is clicked.
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(opponent, PlayerPrefs.GetString("OOP_team"));
        Assert.True(Drawn(styles[4]) && Drawn(styles[crest]));
        Assert.Contains(Engine.Drawn, d => d.style == styles[0] && d.text == "00");
        Click(kickoff);
        Assert.Equal(1, Time.timeScale);
        // A one-minute half counts 45 match minutes, so after 30 s the clock shows 22 (22.5
        // truncated).
        Enter(goal, Ball());
        Engine.Seconds(30);
        Assert.Contains(Engine.Drawn, d => d.style == styles[11] && d.text == "1");
        Assert.Contains(Engine.Drawn, d => d.style == styles[0] && d.text == "22");

        // 31 more seconds pass the end of the half. Half time freezes the game; clicking
        // styles[12] returns the state to KICK_OFF, and kick-off restarts play.
        Engine.Seconds(31);
        Assert.True(timeee.half_time_bool1);
        Assert.Equal(0, Time.timeScale);
        Click(styles[12]);
        Assert.Equal(InGameState_Script.InGameState.KICK_OFF, Camera.main.GetComponent<InGameState_Script>().state);
        Click(kickoff);
        // 61 s covers the second half, and the 1-0 lead stores player_win as true.
        Engine.Seconds(61);
        Assert.Equal("true", PlayerPrefs.GetString("player_win"));
    }

    /// <summary>Scene 11: the camera flies to the last cube by itself, the result dialog goes on to the bracket, which loads scene 9, whose button loads the next match.</summary>
    void ResultThenBracket()
    {
        // The camera's target is placed at z 7 before scene 11 starts. One second is enough for
        // the camera to reach it, but the dialog button stays hidden until the camera enters the
        // target's trigger.
        friendly_win_camera1 camera = Add<friendly_win_camera1>(f => f.cam_last_point = Obj("last cube").transform);
        camera.cam_last_point.position = new Vector3(0, 0, 7);
        Scene(11);
        Engine.Seconds(1);
        Assert.Equal(camera.cam_last_point.position, camera.transform.position);
        Assert.False(Drawn(styles[21]));
        Enter(camera, camera.cam_last_point.gameObject);
        Engine.Frame();
        // The same style is clicked twice: first on the result dialog, then on the bracket, which
        // loads scene 9. Scene(9) therefore finds the level already loaded and does not load it
        // again.
        Click(styles[21]);
        Click(styles[21]);
        Scene(9);
        Click(styles[28]);
    }

    [Fact]
    public void FullTimeShowsTheDrawMenuOrLoadsTheResultScene()
    {
        // At the end of a friendly with no goals stored, the draw menu (styles[22]) shows, and
        // styles[16] leaves for scene 9.
        PlayerPrefs.SetString("friendly_mode_select", "true");
        timeee.half_time_bool1 = false;
        timeee.finish_game = true;
        Scene(10);
        Assert.True(Drawn(styles[22]));
        Click(styles[16]);
        Assert.Equal("9", Engine.Loads[1]);

        Scene(10);
        // The goals are set after the HUD starts and read on the next frame. Losing 0-1 outside a
        // final loads 11 and stores player_win as false.
        PlayerPrefs.SetInt("oop_goals", 1);
        PlayerPrefs.SetString("final_match", "false");
        Engine.Frame();
        Assert.Equal("11", Engine.Loads[3]);
        Assert.Equal("false", PlayerPrefs.GetString("player_win"));

        Scene(10);
        // Winning 2-1 in a final loads 12 instead, counts one win and stores player_win as true.
        PlayerPrefs.SetInt("ply_goals", 2);
        PlayerPrefs.SetString("final_match", "true");
        Engine.Frame();
        Assert.Equal("12", Engine.Loads[5]);
        Assert.Equal(1, PlayerPrefs.GetInt("total_win"));
        Assert.Equal("true", PlayerPrefs.GetString("player_win"));
    }

    [Fact]
    public void MatchHudPausesAndItsMenusQuit()
    {
        // Both flags are statics; clearing them makes the HUD show the running match rather than
        // half time or full time.
        timeee.half_time_bool1 = timeee.finish_game = false;
        Scene(10);
        Time.timeScale = 1;
        // styles[17] pauses and shows styles[15], and styles[12] resumes. Escape reopens the pause
        // menu, and styles[18] quits to scene 8 with time running again.
        Click(styles[17]);
        Assert.Equal(0, Time.timeScale);
        Assert.True(Drawn(styles[15]));
        Click(styles[12]);
        Assert.Equal(1, Time.timeScale);
        Assert.False(Drawn(styles[15]));
        Engine.Press(KeyCode.Escape);
        Engine.Frame();
        Assert.True(Drawn(styles[15]));
        Click(styles[18]);
        Assert.Equal("8", Engine.Loads[1]);
        Assert.Equal(1, Time.timeScale);

        Scene(10);
        // At half time, styles[13] also leads to scene 8 and leaves timeScale at 1.
        timeee.half_time_bool1 = true;
        Engine.Frame();
        Click(styles[13]);
        Assert.Equal("8", Engine.Loads[3]);
        Assert.Equal(1, Time.timeScale);
    }

    /// <summary>The draw menu's and the result dialog's exits leave the menu scene running, not frozen by the menu's next pass.</summary>
    [Theory]
    [InlineData(10, "friendly_mode_select", "true")]
    [InlineData(11, "career_mode_select", "false")]
    [InlineData(11, "friendly_mode_select", "false")]
    public void ResultMenusExitToTheMenuUnfrozen(int level, string mode, string win)
    {
        timeee.half_time_bool1 = false;
        // Each row reaches an exit menu through statics: finish_game for the friendly draw in
        // scene 10, and show_dailog for the result dialog in scene 11. After the load to scene 8,
        // timeScale must be 1.
        timeee.finish_game = friendly_win_camera1.show_dailog = true;
        PlayerPrefs.SetString(mode, "true");
        PlayerPrefs.SetString("player_win", win);
        Scene(level);
        Click(styles[18]);
        Assert.Equal(("8", 1f), (Engine.Loads.Last(), Time.timeScale));
    }

    [Fact]
    public void MatchClockRunsTwoHalvesOfTheChosenLength()
    {
        // A one-minute half maps 60 s onto 45 minutes, so 59 s reads 44 (44.25). With
        // goal_score_bool set, the clock reaches 45 but half time waits. Clearing the flag brings
        // half time within two frames and hides the dress room. In the second half, 59 more
        // seconds read 89, and one more second ends the game.
        PlayerPrefs.SetInt("half_minute", 1);
        InGameState_Script.goal_score_bool = false;
        timeee clock = Add<timeee>(t => t.dress_room = Obj());
        Engine.Seconds(59);
        Assert.False(timeee.half_time_bool1);
        Assert.Equal(44, (int)timeee.calc_time);
        InGameState_Script.goal_score_bool = true;
        Engine.Seconds(2);
        Assert.False(timeee.half_time_bool1);
        Assert.Equal(45, (int)timeee.calc_time);
        InGameState_Script.goal_score_bool = false;
        Engine.Frame(2);
        Assert.True(timeee.half_time_bool1);
        Assert.False(clock.dress_room.activeSelf);
        Engine.Seconds(59);
        Assert.False(timeee.finish_game);
        Assert.Equal(89, (int)timeee.calc_time);
        Engine.Seconds(1);
        Assert.True(timeee.finish_game);
    }

    /// <summary>
    /// Filled by AiMatch and read by the AI-match tests.
    /// </summary>
    MatchUIControls controls;
    SimpleMatchLogic mine, theirs;

    /// <summary>The match against the AI (LevelLoad 3).</summary>
    void AiMatch()
    {
        Ads();
        // mine is the player's goal; each ball entering it adds to GoalsMine.
        mine = Add<SimpleMatchLogic>(s => s.isPlayerGoal = true);
        theirs = Add<SimpleMatchLogic>();
        controls = Add<MatchUIControls>(m =>
        {
            m.GoalsMe = Text();
            m.GoalsAi = Text();
            m.PausePanel = Obj();
            m.LosePanel = Obj();
            m.WInPanel = Obj();
            m.DrawnPanel = Obj();
        });
        // A one-second Timer, so Engine.Seconds(2) is enough to end the AI match.
        Add<Timer>(t => { t.TimeT = Text(); t.minutes = 0; t.seconds = 1; });
        Engine.Frame();
    }

    [Fact]
    public void AiMatchTalliesGoalsAndOpensTheResultPanelOnce()
    {
        // WINCOUNT 7 gives keeper level 7 and AI level 2. The 2-1 win raises WINCOUNT to 8 and
        // MatchWIntotal to 1, and NextLevelW loads scene 1.
        PlayerPrefs.SetInt("WINCOUNT", 7);
        AiMatch();
        Assert.Equal((7, 2), (MatchUIControls.GKLevel, MatchUIControls.AILevel));
        Enter(mine, Ball());
        Enter(mine, Ball());
        Enter(theirs, Ball());
        Assert.Equal((2, 1), (SimpleMatchLogic.GoalsMine, SimpleMatchLogic.GoalsAIs));
        Engine.Seconds(2);
        Assert.True(controls.WInPanel.activeSelf);
        Assert.False(controls.LosePanel.activeSelf);
        Assert.Equal(8, PlayerPrefs.GetInt("WINCOUNT"));
        Assert.Equal(1, PlayerPrefs.GetInt("MatchWIntotal"));
        controls.NextLevelW();
        Engine.Frame();
        Assert.Equal("1", Engine.Loads.Single());
    }

    [Theory]
    [InlineData(0, 0, 0)]
    [InlineData(3, 3, 1)]
    [InlineData(10, 10, 3)]
    [InlineData(20, 13, 3)]
    public void AiMatchLevelsFollowTheWinCount(int wins, int keeper, int ai)
    {
        PlayerPrefs.SetInt("WINCOUNT", wins);
        AiMatch();
        Assert.Equal((keeper, ai), (MatchUIControls.GKLevel, MatchUIControls.AILevel));
    }

    [Fact]
    public void AiMatchLossDrawAndPause()
    {
        AiMatch();
        Enter(theirs, Ball());
        Engine.Seconds(2);
        Assert.True(controls.LosePanel.activeSelf);
        Assert.Equal(("0", "1"), (controls.GoalsMe.text, controls.GoalsAi.text));
        Assert.Equal(1, PlayerPrefs.GetInt("MatchLosetotal"));

        // A second match in the same test needs its own Engine.Reset, because the GameTest
        // constructor runs only once per test.
        Engine.Reset();
        AiMatch();
        Engine.Press(KeyCode.Escape);
        Engine.Frame();
        Assert.True(controls.PausePanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
        // After resuming, a 0-0 score when the timer ends opens the draw panel and counts one
        // draw.
        controls.resumeP();
        Engine.Seconds(2);
        Assert.True(controls.DrawnPanel.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Matchdrwantotal"));
    }
}
