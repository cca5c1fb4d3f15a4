// Plays the Unity player's part for one path through the game: the main menu (scene 0), the
// loading screen (scene 1) and the target round (scene 6), on the engine stand-in.
// Usage: dotnet run --project examples/Start -- [menu buttons...] [hit|goal|miss...]
using System;
using System.Linq;
using Ads;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Every argument before the first of these words names a menu button, and it and every
    /// argument after it is a shot. For example, "DontMiss TargetShots hit miss" gives the buttons
    /// DontMiss and TargetShots and the shots hit and miss.
    /// </summary>
    static readonly string[] shotWords = { "hit", "goal", "miss" };

    static MENUMANAGERNew menu;
    static TargetShootController round;
    static Text loadingText;
    static string shownLoading;
    static GameObject ball, target, net, missZone;

    static int Main(string[] args)
    {
        string[] buttons = args.TakeWhile(a => !shotWords.Contains(a)).ToArray();
        string[] shots = args.Skip(buttons.Length).ToArray();
        // With no button names, the path runs from the menu straight to the target round.
        if (buttons.Length == 0)
        {
            buttons = new[] { "DontMiss", "TargetShots" };
        }
        if (shots.Length == 0)
        {
            shots = new[] { "hit", "hit", "miss" };
        }

        // Reset runs first so that no object, pending call or load is left over. BuildScene is set
        // before scene 0 is built by hand, so each later level load comes back to Build. The one
        // frame after that runs Start on the menu's scripts.
        Engine.Reset();
        Engine.PrefsFile("PlayerPrefs.json");
        Engine.BuildScene = Build;
        Build(0);
        Engine.Frame();
        foreach (string button in buttons)
        {
            // A UI Button calls its handler by name.
            Console.WriteLine("press " + button);
            // Only a public method of that exact name is found. An unknown name gives null, and
            // Invoke on it throws, which ends the run.
            typeof(MENUMANAGERNew).GetMethod(button).Invoke(menu, null);
            // The engine moves an asynchronous load on by a quarter each frame, so such a load
            // ends by the fourth of these ten frames. Each frame also prints any new loading text.
            for (int frame = 0; frame < 10; frame++)
            {
                Engine.Frame();
                ShowLoading();
            }
        }
        // round is set only when scene 6 has been built.
        if (round == null)
        {
            Console.WriteLine("The buttons did not lead to the target round.");
            Engine.End();
            return 1;
        }
        foreach (string shot in shots)
        {
            Shoot(shot);
            // At the default step, 60 frames are one second of game time, which gives the round
            // time to react before its texts are read.
            Engine.Frame(60);
            Console.WriteLine("after " + shot + ": chances " + round.ChancesT.text + ", hits " + target.GetComponent<TargetPractice>().textPoints.text);
        }
        Engine.Frame(60);
        // Only the panels that the round has switched on are printed, with the coins that were
        // shown at that moment.
        foreach (GameObject panel in new[] { round.WInPanel, round.LosePanel, round.PausePanel })
        {
            if (panel.activeSelf)
            {
                Console.WriteLine(panel.name + " shown, coins " + round.coins.text);
            }
        }
        Console.WriteLine("WealthCoin " + PlayerPrefs.GetInt("WealthCoin"));
        // The PlayerPrefs are written to PlayerPrefs.json here, so the next run starts with this
        // run's WealthCoin.
        Engine.End();
        return 0;
    }

    /// <summary>Delivers the ball's contacts as physics would: a hit reaches the target, then the net.</summary>
    static void Shoot(string shot)
    {
        Collider collider = ball.GetComponent<Collider>();
        // A hit reaches the target a frame before the net, so the target handles it before the
        // net's flags are raised. "miss" reaches only the miss zone. "goal", or any other word,
        // reaches only the net.
        if (shot == "hit")
        {
            target.SendMessage("OnTriggerEnter", collider);
            Engine.Frame();
        }
        (shot == "miss" ? missZone : net).SendMessage("OnTriggerEnter", collider);
    }

    static void ShowLoading()
    {
        // A label is printed only when it changes, and nothing is printed before the loading
        // screen exists.
        if (loadingText != null && loadingText.text != shownLoading)
        {
            shownLoading = loadingText.text;
            Console.WriteLine(shownLoading);
        }
    }

    static void Build(int level)
    {
        // The last loading text is printed before the new scene's line.
        ShowLoading();
        // A load by name gives level -1, and the name is then taken from the list of completed
        // loads.
        Console.WriteLine("loaded scene " + (level < 0 ? Engine.Loads.Last() : level.ToString()));
        if (level == 0)
        {
            Ads();
            // Each panel gets its own object so that no field of the menu is left null.
            menu = Add<MENUMANAGERNew>("Menu", m =>
            {
                m.Main = new GameObject("Main");
                m.Extension = new GameObject("Extension");
                m.MissionsP = new GameObject("MissionsP");
                m.Shop = new GameObject("Shop");
                m.Statistics = new GameObject("Statistics");
            });
        }
        else if (level == 1)
        {
            // The label is kept so that ShowLoading can read it during later frames.
            loadingText = Add<Text>("LoadingLabel");
            Add<Loading>("Loading", l =>
            {
                l.loadingUI = Add<Image>("LoadingBar");
                l.loadingLabel = loadingText;
            });
        }
        else if (level == 6)
        {
            Ads();
            BuildTargetRound();
        }
        else
        {
            Console.WriteLine("scene " + level + " is not built by this example");
        }
    }

    static void Ads()
    {
        new GameObject("CoilAds").AddComponent<CoilAds.CoilAds>();
        Add<AdManager>("AdManager", a => a.banner = a.gameObject.AddComponent<CoilAdsBanner>());
    }

    static void BuildTargetRound()
    {
        // Tagged "Ball" because the triggers accept only objects with that tag. Its Collider is
        // what Shoot passes to them.
        ball = new GameObject("Ball_AI") { tag = "Ball" };
        ball.AddComponent<Collider>();
        // The net (isNet) counts a goal, and the miss zone records a miss.
        net = Add<SimpleSoundLogic>("Net", s => s.isNet = true).gameObject;
        missZone = Add<SimpleSoundLogic>("MissZone").gameObject;
        Add<DemoShoot>("DemoShoot");
        Add<GoalKeeperRootMotion>("GoalKeeper");
        target = Add<TargetPractice>("Target", t =>
        {
            t.gameObject.AddComponent<Animator>();
            t.gameObject.AddComponent<targetMovement>();
            t.textPoints = Add<Text>("Points");
            t.Textlives = Add<Text>("Lives");
            t.GoalConfirmation = Add<Text>("GoalConfirmation");
            t.succesGoal = new GameObject("SuccessGoal");
            t.pos = new[] { new GameObject("TargetPos1"), new GameObject("TargetPos2") };
        }).gameObject;
        round = Add<TargetShootController>("TargetShootController", r =>
        {
            r.PausePanel = new GameObject("PausePanel");
            r.LosePanel = new GameObject("LosePanel");
            r.WInPanel = new GameObject("WinPanel");
            r.DrawnPanel = new GameObject("DrawnPanel");
            r.Levels = Enumerable.Range(1, 4).Select(n => new GameObject("Level" + n)).ToArray();
            r.Chanceso = new GameObject("Chances");
            r.ChancesT = Add<Text>("ChancesText");
            r.coins = Add<Text>("CoinsText");
            r.MissionText = Add<Text>("MissionText");
            // The mission object is the text's own GameObject.
            r.MissionTextObj = r.MissionText.gameObject;
            r.timeAttack = Add<Timer>("Timer", t => t.TimeT = Add<Text>("TimeText")).gameObject;
        });
    }

    /// <summary>An object as a scene holds it: its fields are set before it wakes.</summary>
    static T Add<T>(string name, Action<T> set = null) where T : Component
    {
        GameObject o = new GameObject(name);
        // AddComponent on an active object would wake the component at once, before set has run.
        // While the object is inactive, the wake waits for SetActive(true).
        o.SetActive(false);
        T c = o.AddComponent<T>();
        set?.Invoke(c);
        o.SetActive(true);
        return c;
    }
}
