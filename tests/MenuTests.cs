/*
 * Covers the menus: the main menu's mode buttons, the flicks menu, target-level selection, the
 * country and flag carousels, and the keeper upgrade shop. Buttons are public methods that the
 * tests call directly. They write PlayerPrefs keys such as MODE, Mission and LevelLoad and show or
 * hide panel objects. Scene changes are checked in Engine.Loads after a further Engine.Frame.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void MainMenuShowsMainPanelAndStoresEachChoice()
    {
        // A leftover Mission of 4 is expected to be reset to 0 when the menu starts, and the
        // banner is shown.
        PlayerPrefs.SetInt("Mission", 4);
        Ads();
        MENUMANAGERNew m = Add<MENUMANAGERNew>(x =>
        {
            x.Main = Obj("Main");
            x.Extension = Obj("Extension");
            x.Statistics = Obj("Statistics");
        });
        // Statistics starts hidden so that the later Statticstics call can be seen to show it.
        m.Statistics.SetActive(false);
        Engine.Frame();
        Assert.True(m.Main.activeSelf);
        Assert.False(m.Extension.activeSelf);
        Assert.True(Banner.visible);
        Assert.Equal(0, PlayerPrefs.GetInt("Mission"));

        // TimeAttack stores MODE 2 and swaps the Main panel for the Extension panel.
        m.TimeAttack();
        Assert.Equal(2, PlayerPrefs.GetInt("MODE"));
        Assert.True(m.Extension.activeSelf);
        Assert.False(m.Main.activeSelf);
        m.Statticstics();
        Assert.True(m.Statistics.activeSelf);
        m.League();
        // League opens one address containing soccerleague, and ShopMan quits the application.
        Assert.Contains("soccerleague", Engine.Urls.Single());
        m.ShopMan();
        Assert.True(Engine.Quitted);

        // Flicks stores LevelLoad 4 and loads scene 1 on the next frame.
        m.Flicks();
        Engine.Frame();
        Assert.Equal(4, PlayerPrefs.GetInt("LevelLoad"));
        Assert.Equal(new[] { "1" }, Engine.Loads);
    }

    [Fact]
    public void OtherMenuButtonsStoreTheirSceneOrReload()
    {
        Ads();
        MENUMANAGERNew m = Add<MENUMANAGERNew>(x => { x.Main = Obj(); x.Extension = Obj(); });
        Engine.Frame();
        // The seed makes the random draws repeatable, though the asserts accept either outcome.
        // Missions picks MODE 1 or 2 and stores Mission 4.
        Engine.Seed(1);
        m.Missions();
        Assert.Contains(PlayerPrefs.GetInt("MODE"), new[] { 1, 2 });
        Assert.Equal(4, PlayerPrefs.GetInt("Mission"));
        PlayerPrefs.SetInt("Mission", 0);
        PlayerPrefs.SetInt("LevelLoad", 0);
        // Mission also stores Mission 4 and picks LevelLoad 4 or 6. GoalKeeper, Tutorials and
        // Match each store a fixed LevelLoad.
        m.Mission();
        Assert.Equal(4, PlayerPrefs.GetInt("Mission"));
        Assert.Contains(PlayerPrefs.GetInt("LevelLoad"), new[] { 4, 6 });
        m.GoalKeeper();
        Assert.Equal(5, PlayerPrefs.GetInt("LevelLoad"));
        m.Tutorials();
        Assert.Equal(13, PlayerPrefs.GetInt("LevelLoad"));
        m.Match();
        Assert.Equal(3, PlayerPrefs.GetInt("LevelLoad"));
        // BackBtn loads scene 0 and Manager loads the scene named MAnager, in that order.
        m.BackBtn();
        Engine.Frame();
        m.Manager();
        Engine.Frame();
        Assert.Equal(new[] { "0", "MAnager" }, Engine.Loads);
    }

    [Fact]
    public void FlicksMenuStoresLevelsAndOpensAddresses()
    {
        Ads();
        MenuMain m = Add<MenuMain>(x => x.Profile = Obj("Profile"));
        m.Profile.SetActive(false);
        Engine.Frame();
        // MoreApps opens no address, while RateUS and Share open one each. The share link carries
        // the game's name percent-encoded.
        m.MoreApps();
        Assert.Empty(Engine.Urls);
        m.RateUS();
        m.Share();
        Assert.Contains("&name=World%20Soccer%20Leagues&", Engine.Urls[1]);
        m.ProfileBtn();
        Assert.True(m.Profile.activeSelf);
        m.loadLeagues();
        Engine.Frame();
        Assert.Equal(7, PlayerPrefs.GetInt("LevelLoad"));
        Assert.Equal("1", Engine.Loads.Single());
    }

    [Fact]
    public void TargetLevelSelectUnlocksUpToTheSavedLevel()
    {
        // TargetLevel 2 hides the first three of the four lock objects and leaves just the fourth
        // active.
        PlayerPrefs.SetInt("TargetLevel", 2);
        TargetPraticeMenu m = Add<TargetPraticeMenu>(x => x.lockbtn = new[] { Obj(), Obj(), Obj(), Obj() });
        Engine.Frame();
        Assert.Equal(new[] { false, false, false, true }, m.lockbtn.Select(b => b.activeSelf));

        // LoadLevel(8) loads nothing here, while LoadLevel(13) stores LevelLoad 18 and loads scene
        // 1. The argument is therefore not the value stored.
        m.LoadLevel(8);
        Engine.Frame();
        Assert.Empty(Engine.Loads);
        m.LoadLevel(13);
        Engine.Frame();
        Assert.Equal(18, PlayerPrefs.GetInt("LevelLoad"));
        Assert.Equal("1", Engine.Loads.Single());
    }

    [Fact]
    public void CountrySelectionWalksBothCarouselsAndSelects()
    {
        // The carousels are tested in scene 4. Carousels builds a fresh pair with three flags on
        // each side and the same names in a different order on each side.
        Application.LoadLevel(4);
        Engine.Frame();
        CountrySelection Carousels() => Add<CountrySelection>(x =>
        {
            x.flags = new[] { Obj(), Obj(), Obj() };
            x.flagL = new[] { Obj(), Obj(), Obj() };
            x.countryNamesR = new[] { "SPAIN", "GERMANY", "BOSNIA" };
            x.countryNamesL = new[] { "SPAIN", "BOSNIA", "GERMANY" };
            x.nextbtn = new[] { Obj(), Obj() };
            x.Country = Text();
            x.Attk = Add<Image>();
            x.Mid = Add<Image>();
            x.Def = Add<Image>();
        });
        CountrySelection c = Carousels();
        Engine.Frame();
        // The first country, SPAIN, sets GK and Wall to 6 and Ai to 2. The first next button is
        // still hidden after one frame and shows by 0.9 s.
        Assert.Equal((6, 6, 2), (CountrySelection.GK, CountrySelection.Wall, CountrySelection.Ai));
        Assert.False(c.nextbtn[0].activeSelf);
        Engine.Seconds(0.9f);
        Assert.True(c.nextbtn[0].activeSelf);

        // next steps the right carousel to GERMANY, with attack fill 0.9 and GK 13. Three steps in
        // all wrap back to SPAIN, with flag 0 shown and flag 2 hidden.
        c.next();
        Engine.Frame();
        Assert.Equal("GERMANY", c.Country.text);
        Assert.Equal(0.9f, c.Attk.fillAmount);
        Assert.Equal(13, CountrySelection.GK);
        Assert.False(c.nextbtn[1].activeSelf);
        c.next();
        c.next();
        Assert.Equal("SPAIN", c.Country.text);
        Assert.True(c.flags[0].activeSelf);
        Assert.False(c.flags[2].activeSelf);

        // Previous from SPAIN wraps to BOSNIA with GK 3. The first Select stores BOSNIA with
        // cCountry 1. After a next, the second Select stores cCountry 2, still naming BOSNIA, and
        // loads scene 5.
        c.Previous();
        Engine.Frame();
        Assert.Equal("BOSNIA", c.Country.text);
        Assert.Equal(3, CountrySelection.GK);
        c.Select();
        Assert.Equal(("BOSNIA", 1), (PlayerPrefs.GetString("Countryn"), PlayerPrefs.GetInt("cCountry")));
        c.next();
        Assert.False(c.flagL[1].activeSelf);
        Assert.True(c.flags[2].activeSelf);
        c.Select();
        Engine.Frame();
        Assert.Equal(("BOSNIA", 2), (PlayerPrefs.GetString("Countryn"), PlayerPrefs.GetInt("cCountry")));
        Assert.Equal("5", Engine.Loads.Last());

        // A fresh pair selected straight away stores SPAIN with index 0.
        c = Carousels();
        Engine.Frame();
        c.Select();
        Assert.Equal(("SPAIN", 0), (PlayerPrefs.GetString("Countryn"), PlayerPrefs.GetInt("cCountry")));
    }

    [Fact]
    public void FlagCarouselMovesFlagsAndShowsOneLeftFlag()
    {
        NextTeam n = Add<NextTeam>(x =>
        {
            x.Flags = Obj();
            x.disPos = Obj("Dis").transform;
            x.flagsR = new[] { Obj(), Obj(), Obj() };
            x.FlagsL = new[] { Obj(), Obj(), Obj() };
        });
        // next moves flag 0 from -5 to 16 and flag 1 onto the display position at x 10. back steps
        // through the left flags: one back shows the middle flag, and three show the last.
        n.disPos.position = new Vector3(10, 0, 0);
        n.flagsR[2].transform.position = new Vector3(20, 0, 0);
        n.flagsR[0].transform.position = new Vector3(-5, 0, 0);
        Engine.Frame();
        n.next();
        Assert.Equal(new Vector3(16, 0, 0), n.flagsR[0].transform.position);
        Assert.Equal(new Vector3(10, 0, 0), n.flagsR[1].transform.position);
        n.back();
        Assert.Equal(new[] { false, true, false }, n.FlagsL.Select(f => f.activeSelf));
        n.back();
        n.back();
        Assert.Equal(new[] { false, false, true }, n.FlagsL.Select(f => f.activeSelf));
    }

    [Fact]
    public void UpgradeShopPaysForAnOfferOrSaysTheCoinsAreShort()
    {
        // With 150000 coins the opening offer shows a cost of -50000. Twokeeper's 100000 is paid,
        // leaving 50000, and both extra keepers are shown. The 150000 defenders offer then fails
        // with a message and leaves the coins unchanged.
        PlayerPrefs.SetInt("WealthCoin", 150000);
        GaolKeeperUpdrades g = Add<GaolKeeperUpdrades>(x =>
        {
            x.UpgradeP = Obj();
            x.Cost = Text();
            x.Updates = Text();
            x.MyCoins = Text();
            x.Keeperleft = Obj();
            x.Keeperright = Obj();
            x.KeeperTwo = new[] { Obj(), Obj() };
            x.Defenders4 = new[] { Obj(), Obj(), Obj(), Obj() };
        });
        g.KeeperTwo[0].SetActive(false);
        g.KeeperTwo[1].SetActive(false);
        Engine.Frame();
        Assert.Equal("-50000", g.Cost.text);

        g.Twokeeper();
        Assert.Equal("-100000", g.Cost.text);
        g.Select();
        Engine.Frame();
        Assert.Equal(50000, PlayerPrefs.GetInt("WealthCoin"));
        Assert.Equal("50000", g.MyCoins.text);
        Assert.True(g.KeeperTwo[0].activeSelf && g.KeeperTwo[1].activeSelf);

        g.fourdefenders();
        Assert.Equal(("Bring four Defenders for help", "-150000"), (g.Updates.text, g.Cost.text));
        g.Select();
        Assert.Contains("DON'T HAVE ENOUGH COINS", g.Updates.text);
        Assert.Equal(50000, PlayerPrefs.GetInt("WealthCoin"));
        // DONE hides the upgrade panel.
        g.DONE();
        Assert.False(g.UpgradeP.activeSelf);
    }
}
