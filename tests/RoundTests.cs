/*
 * Covers the loading screen, the countdown Timer, the target-practice round and the flick-shooting
 * round. TargetRound and FlickRound build a scene's objects into fields that Shoot then uses. Each
 * shot enters the net or the miss zone and runs 30 frames so the round can score it; a hit first
 * enters the target. How a round counts and ends depends on MODE and Mission, which are stored in
 * PlayerPrefs before the scene is built.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RoundTests : GameTest
{
    [Fact]
    public void LoadingScreenLoadsTheStoredLevelShowingProgress()
    {
        // After two frames the label and fill show 25%. Three more frames load scene 6, the stored
        // level.
        PlayerPrefs.SetInt("LevelLoad", 6);
        Loading l = Add<Loading>(x => { x.loadingUI = Add<Image>(); x.loadingLabel = Text(); });
        Engine.Frame(2);
        Assert.Equal("Loading 25%", l.loadingLabel.text);
        Assert.Equal(0.25f, l.loadingUI.fillAmount);
        Engine.Frame(3);
        Assert.Equal("6", Engine.Loads.Single());
    }

    [Fact]
    public void CountdownShowsPaddedSecondsThenRunsOut()
    {
        // Over is static, and starting the timer clears it. After a frame the timer shows 2:59,
        // and 50 s later 2:09, with the seconds padded to two digits. At 176 s the time has not
        // run out; at 178 s it has, and the losing text is shown.
        Timer.Over = true;
        Timer t = Add<Timer>(x => x.TimeT = Text());
        Engine.Frame();
        Assert.False(Timer.Over);
        Assert.Equal("2:59", t.TimeT.text);
        Engine.Seconds(50);
        Assert.Equal("2:09", t.TimeT.text);
        Engine.Seconds(126);
        Assert.False(Timer.Over);
        Engine.Seconds(2);
        Assert.True(Timer.Over);
        Assert.Equal("You ran out of time. You lose", t.TimeT.text);
    }

    /// <summary>
    /// Scene objects shared by TargetRound, FlickRound and Shoot. Each builder overwrites them.
    /// </summary>
    TargetShootController round;
    GameObject target, net, missZone, ball;

    /// <summary>Scene 6 as it holds the target round.</summary>
    void TargetRound(float timerSeconds = 59)
    {
        Ads();
        // The target round's ball is named Ball_AI but is still tagged Ball.
        ball = Ball("Ball_AI");
        net = Add<SimpleSoundLogic>(s => s.isNet = true).gameObject;
        missZone = Add<SimpleSoundLogic>().gameObject;
        Add<DemoShoot>();
        Add<GoalKeeperRootMotion>();
        target = Add<TargetPractice>(t =>
        {
            With<Animator>(t.gameObject);
            With<targetMovement>(t.gameObject);
            t.textPoints = Text();
            t.GoalConfirmation = Text();
            t.succesGoal = Obj();
            t.pos = new[] { Obj() };
        }).gameObject;
        round = Add<TargetShootController>(r =>
        {
            r.PausePanel = Obj("Pause");
            r.LosePanel = Obj("Lose");
            r.WInPanel = Obj("Win");
            r.DrawnPanel = Obj("Drawn");
            r.Levels = new[] { Obj(), Obj(), Obj(), Obj() };
            r.Chanceso = Obj();
            r.ChancesT = Text();
            r.coins = Text();
            r.MissionText = Text();
            r.MissionTextObj = Obj();
            // The Timer's object is handed to the round as timeAttack. The timerSeconds parameter
            // lets a test end the round quickly.
            r.timeAttack = Add<Timer>(t => { t.TimeT = Text(); t.minutes = 0; t.seconds = timerSeconds; }).gameObject;
        });
        Engine.Frame();
    }

    /// <summary>
    /// "hit" enters the target and then the net, so a hit also counts as a goal. "goal" enters only
    /// the net, and "miss" only the miss zone.
    /// </summary>
    void Shoot(string shot)
    {
        if (shot == "hit")
        {
            Enter(target.GetComponent<TargetPractice>(), ball);
            Engine.Frame();
        }
        Enter((shot == "miss" ? missZone : net).GetComponent<SimpleSoundLogic>(), ball);
        Engine.Frame(30);
    }

    [Fact]
    public void TargetRoundPaysTenCoinsAHitWhenTheChanceIsOut()
    {
        // MODE 3 starts with one chance. Two hits make 2 points, and the miss uses up the chance;
        // a second later the win panel opens. The coins go from 5 to 25 at 10 per hit, WINCOUNT
        // becomes 1, and NextLevelW leaves it at 1.
        PlayerPrefs.SetInt("MODE", 3);
        PlayerPrefs.SetInt("WealthCoin", 5);
        TargetRound();
        Assert.Equal("1", round.ChancesT.text);
        Shoot("hit");
        Shoot("hit");
        Assert.Equal("2", target.GetComponent<TargetPractice>().textPoints.text);
        Assert.False(round.WInPanel.activeSelf);
        Shoot("miss");
        Engine.Seconds(1);
        Assert.True(round.WInPanel.activeSelf);
        Assert.Equal(25, PlayerPrefs.GetInt("WealthCoin"));
        Assert.Equal("25", round.coins.text);
        Assert.Equal((1, 2), (PlayerPrefs.GetInt("WINCOUNT"), TargetShootController.TargetHitsGoals));
        round.NextLevelW();
        Engine.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("WINCOUNT"));
    }

    [Fact]
    public void TargetRoundChargesAChanceForAMissOrAGoalWithoutAHit()
    {
        // TargetL 2 shows the third of four level objects, and the timer stays hidden. A goal
        // without a hit costs a chance (10 to 9), a miss costs another, and a hit costs none (8).
        // TargetPrefsTotalMissed counts those two. Seven more misses leave one chance, and the
        // next miss ends the round.
        PlayerPrefs.SetInt("MODE", 1);
        PlayerPrefs.SetInt("TargetL", 2);
        TargetRound();
        Assert.Equal(new[] { false, false, true, false }, round.Levels.Select(l => l.activeSelf));
        Assert.False(round.timeAttack.activeSelf);
        Shoot("goal");
        Assert.Equal("9", round.ChancesT.text);
        Shoot("miss");
        Shoot("hit");
        Assert.Equal("8", round.ChancesT.text);
        Assert.Equal(2, PlayerPrefs.GetInt("TargetPrefsTotalMissed"));
        for (int n = 0; n < 7; n++)
        {
            Shoot("miss");
        }
        Assert.False(round.WInPanel.activeSelf);
        Shoot("miss");
        Assert.True(round.WInPanel.activeSelf);
    }

    [Fact]
    public void TargetRoundEndsOnTheMissionGoalOrTheClock()
    {
        PlayerPrefs.SetInt("MODE", 1);
        // With Mission 4, TargetL is expected to be reset to 0. The mission text names Missiontar,
        // and the test also accepts the word Three for 3. The win panel opens on the Missiontar-th
        // hit.
        PlayerPrefs.SetInt("Mission", 4);
        PlayerPrefs.SetInt("TargetL", 4);
        TargetRound();
        Assert.Equal(0, PlayerPrefs.GetInt("TargetL"));
        Assert.Contains(round.Missiontar.ToString(), round.MissionText.text.Replace("Three", "3"));
        for (int n = 1; n < round.Missiontar; n++)
        {
            Shoot("hit");
        }
        Assert.False(round.WInPanel.activeSelf);
        Shoot("hit");
        Assert.True(round.WInPanel.activeSelf);

        // MODE 2 shows the timer and hides the chances. With a two-second timer, one hit and then
        // the clock running out give a win, with WINCOUNT and TargetHitsGoals both 1.
        Engine.Reset();
        PlayerPrefs.SetInt("MODE", 2);
        TargetRound(2);
        Assert.True(round.timeAttack.activeSelf);
        Assert.False(round.Chanceso.activeSelf);
        Shoot("hit");
        Assert.False(round.WInPanel.activeSelf);
        Engine.Seconds(3);
        Assert.True(round.WInPanel.activeSelf);
        Assert.Equal((1, 1), (PlayerPrefs.GetInt("WINCOUNT"), TargetShootController.TargetHitsGoals));
    }

    [Fact]
    public void TargetRoundPausesOnBackAndOffersItsButtons()
    {
        PlayerPrefs.SetInt("MODE", 3);
        TargetRound();
        // Escape pauses with time at 0, and resumeP hides the panel and restarts time.
        Engine.Press(KeyCode.Escape);
        Engine.Frame();
        Assert.True(round.PausePanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
        round.resumeP();
        Assert.False(round.PausePanel.activeSelf);
        Assert.Equal(1, Time.timeScale);

        // With scene 6 loaded, NextLevelW stores LevelLoad 6 and TargetL 1 and goes through scene
        // 1. MainMenuW stores 0 and also loads scene 1.
        Application.LoadLevel(6);
        Engine.Frame();
        round.NextLevelW();
        Engine.Frame();
        Assert.Equal(6, PlayerPrefs.GetInt("LevelLoad"));
        Assert.Equal(1, PlayerPrefs.GetInt("TargetL"));
        round.MainMenuW();
        Engine.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("LevelLoad"));
        Assert.Equal(new[] { "6", "1", "1" }, Engine.Loads);
    }

    /// <summary>
    /// The flick round's HUD and post, set by FlickRound.
    /// </summary>
    UIREsults flick;
    Pole pole;

    /// <summary>A flick-shooting scene (LevelLoad 4).</summary>
    void FlickRound()
    {
        Ads();
        ball = Ball();
        net = Add<SimpleSoundLogic>(s => s.isNet = true).gameObject;
        missZone = Add<SimpleSoundLogic>().gameObject;
        pole = Add<Pole>();
        Add<DemoShoot>();
        flick = Add<UIREsults>(u =>
        {
            u.PauseP = Obj("Pause");
            u.GameOverP = Obj("GameOver");
            u.GaolsScored = Text();
            u.GameGaols = Text();
            u.GameCoins = Text();
            u.GameOverCoins = Text();
            // A two-second timer, hidden in MODE 1 and shown in MODE 2.
            u.Timer0 = Add<Timer>(t => { t.TimeT = Text(); t.minutes = 0; t.seconds = 2; }).gameObject;
            u.TimeImg = Obj();
            u.choices = Obj();
            u.missionobje = Obj();
            u.MissionText = Text();
        });
        Engine.Frame();
    }

    [Fact]
    public void FlickRoundCountsShotsAndPaysTenCoinsAGoal()
    {
        // MODE 1 starts with 10 shots shown in GameCoins, and each shot uses one: two goals and a
        // miss leave 7. After the tenth shot, game over reports 9 goals and 90 coins at 10 a goal,
        // and the saved coins rise from 5 to 95.
        PlayerPrefs.SetInt("MODE", 1);
        PlayerPrefs.SetInt("WealthCoin", 5);
        FlickRound();
        Assert.Equal("10", flick.GameCoins.text);
        Assert.False(flick.Timer0.activeSelf);
        Shoot("goal");
        Shoot("goal");
        Shoot("miss");
        Assert.Equal("7", flick.GameCoins.text);
        Assert.Equal("Goals :2", flick.GameGaols.text);
        for (int n = 0; n < 7; n++)
        {
            Shoot("goal");
        }
        Assert.True(flick.GameOverP.activeSelf);
        Assert.Equal("Goals :9", flick.GaolsScored.text);
        Assert.Equal("90", flick.GameOverCoins.text);
        Assert.Equal(95, PlayerPrefs.GetInt("WealthCoin"));

        // Escape pauses and Resume restarts time. GameOverRetry stores LevelLoad 4 and loads scene
        // 1.
        Engine.Press(KeyCode.Escape);
        Engine.Frame();
        Assert.True(flick.PauseP.activeSelf);
        flick.Resume();
        Assert.Equal(1, Time.timeScale);
        flick.GameOverRetry();
        Engine.Frame();
        Assert.Equal(4, PlayerPrefs.GetInt("LevelLoad"));
        Assert.Equal("1", Engine.Loads.Single());
    }

    [Fact]
    public void FlickMissionEndsOnItsGoalCountOrThePost()
    {
        // Each mission round starts from a reset with a fixed seed, so the mission drawn is
        // repeatable.
        void MissionRound(int mode, int seed)
        {
            Engine.Reset();
            PlayerPrefs.SetInt("MODE", mode);
            PlayerPrefs.SetInt("Mission", 4);
            Engine.Seed(seed);
            FlickRound();
        }

        // Seed 18 draws the five-goal mission: four goals leave the round open, and the fifth ends
        // it. Seed 0 then draws the post mission, which ends when the ball hits the pole.
        MissionRound(2, 18);
        Assert.Equal("Score 5 goals", flick.MissionText.text);
        for (int n = 0; n < 4; n++)
        {
            Shoot("goal");
        }
        Assert.False(flick.GameOverP.activeSelf);
        Shoot("goal");
        Assert.True(flick.GameOverP.activeSelf);

        MissionRound(2, 0);
        Assert.Equal("HIT THE POST", flick.MissionText.text);
        Collide(pole, ball);
        Engine.Frame();
        Assert.True(flick.GameOverP.activeSelf);

        // The highest roll of a mode 1 mission gets the last mission.
        MissionRound(1, 8);
        Assert.Equal("Score 25 goals", flick.MissionText.text);

        // Without a mission, MODE 2 runs on the two-second timer. Two goals and the clock running
        // out give 20 coins.
        Engine.Reset();
        PlayerPrefs.SetInt("MODE", 2);
        FlickRound();
        Assert.True(flick.Timer0.activeSelf);
        Shoot("goal");
        Shoot("goal");
        Engine.Seconds(2);
        Assert.True(flick.GameOverP.activeSelf);
        Assert.Equal(("Goals :2", "20"), (flick.GaolsScored.text, flick.GameOverCoins.text));
    }
}
