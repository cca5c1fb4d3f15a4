/*
 * These tests drive the main menu by clicking GUI styles picked by index from the skin's custom
 * styles. They then read the choices the menu saves to PlayerPrefs, the styles it draws, scene
 * loads and the quit flag. The menu helper sets up each test's scene. The career test seeds the
 * random source so that the tournament draw comes out the same on every run.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TournamentTests : GameTest
{
    /// <summary>
    /// Team names sit at indexes 1 to 8 so that a team number read from PlayerPrefs, such as
    /// second_team_int, picks its name directly.
    /// </summary>
    static readonly string[] teams = { "", "Barca Demons", "Madrid Angles", "Manchester Devils", "West London Blues", "Milan Galaxy", "Munich Knights", "Paris Giants", "Los Angles Tigers" };

    /// <summary>
    /// Filled by Menu, so a test refers to each button only by its style index.
    /// </summary>
    GUIStyle[] styles;

    /// <summary>The menu scene: menu and check_rand, on the object with the click sound's source.</summary>
    menu Menu()
    {
        GUISkin skin = Skin();
        // The styles are kept before the first frame because Click and Drawn find controls by
        // these exact style objects.
        styles = skin.customStyles;
        menu m = Add<menu>(x =>
        {
            With<AudioSource>(x.gameObject);
            With<check_rand>(x.gameObject);
            x.main_menu_skin = skin;
        });
        Ads();
        Engine.Frame();
        return m;
    }

    [Fact]
    public void FriendlyPicksTwoTeamsAndAHalfLengthThenStartsTheMatch()
    {
        Menu();
        Click(styles[1]);
        Click(styles[4]);
        Assert.Equal("true", PlayerPrefs.GetString("friendly_mode_select"));
        Assert.True(Drawn(styles[21]));
        Click(styles[6]);
        Click(styles[6]);
        Assert.Equal("Milan Galaxy", PlayerPrefs.GetString("ply_team"));
        Click(styles[10]);
        Assert.True(Drawn(styles[23]));
        Click(styles[7]);
        Click(styles[6]);
        Click(styles[6]);
        Assert.Equal("Munich Knights", PlayerPrefs.GetString("OOP_team"));
        Click(styles[10]);
        // The half-length display starts at "3", and the confirm click loads scene "9".
        Assert.Contains(Engine.Drawn, d => d.text == "3");
        Click(styles[1]);
        Assert.Equal("9", Engine.Loads.Single());
    }

    [Fact]
    public void OpponentArrowsSkipThePlayersTeamAndHalfLengthSteps()
    {
        Menu();
        Click(styles[1]);
        Click(styles[4]);
        for (int n = 0; n < 6; n++)
        {
            Click(styles[6]);
        }
        // Six right-arrow clicks give the player team 8. Five more right clicks for the opponent
        // give Paris Giants (7) rather than team 8, so the player's own team is skipped.
        Assert.Equal("Los Angles Tigers", PlayerPrefs.GetString("ply_team"));
        Click(styles[10]);
        for (int n = 0; n < 5; n++)
        {
            Click(styles[6]);
        }
        Assert.Equal("Paris Giants", PlayerPrefs.GetString("OOP_team"));
        for (int n = 0; n < 5; n++)
        {
            Click(styles[7]);
        }
        Assert.Equal("Madrid Angles", PlayerPrefs.GetString("OOP_team"));
        Click(styles[10]);
        // Clicks alternate between up (6) and down (7). The half length takes only the values 1,
        // 2, 3, 4 and 10: up from 3 gives 4 and then 10, which stays at 10, and down gives 4, 3,
        // 2, 1 and stays at 1.
        int[] steps = new[] { 6, 6, 6, 7, 7, 7, 7, 7 }.Select(s => { Click(styles[s]); return PlayerPrefs.GetInt("half_minute"); }).ToArray();
        Assert.Equal(new[] { 4, 10, 10, 4, 3, 2, 1, 1 }, steps);

        // A career pick of the opponent's team, then back and a friendly, still gives two teams.
        Engine.Reset();
        Menu();
        Click(styles[1]);
        Click(styles[5]);
        Click(styles[6]);
        Click(styles[6]);
        Click(styles[28]);
        Click(styles[1]);
        Click(styles[4]);
        Click(styles[10]);
        Assert.Equal("West London Blues", PlayerPrefs.GetString("ply_team"));
        Assert.NotEqual("West London Blues", PlayerPrefs.GetString("OOP_team"));
    }

    [Fact]
    public void CareerDrawPlacesEightTeamsAndWritesTheOpponents()
    {
        // Seed 7 fixes the draw. Under it Manchester lands in slot 8, and the slots form a
        // permutation of 1 to 8.
        Engine.Seed(7);
        Menu();
        Click(styles[1]);
        Click(styles[5]);
        Click(styles[6]);
        Click(styles[10]);
        Engine.Frame();
        Assert.True(check_rand.draw_bool);
        int[] slots = { check_rand.barca_int, check_rand.madrid_int, check_rand.manchester_int, check_rand.west_london_int, check_rand.milan_int, check_rand.munich_int, check_rand.paris_int, check_rand.los_angels_int };
        Assert.Equal(Enumerable.Range(1, 8), slots.OrderBy(s => s));
        Assert.Equal(8, check_rand.manchester_int);
        Assert.All(Enumerable.Range(20, 8), s => Assert.True(Drawn(styles[s])));
        // Style 22 is drawn at fractions of a 1280 by 720 screen, which gives (972.8, 496.8, 96,
        // 108).
        Assert.Equal(new Rect(1280 * 0.76f, 720 * 0.69f, 1280 * 0.075f, 720 * 0.15f), Engine.Drawn.Single(d => d.style == styles[22]).rect);

        // Turns a slot back into a team number: slots is ordered by team 1 to 8, so the index
        // where the slot appears, plus 1, is the team.
        int Team(int slot) => System.Array.IndexOf(slots, slot) + 1;
        Assert.Equal(teams[Team(6)], PlayerPrefs.GetString("OOP_team"));
        Assert.Contains(PlayerPrefs.GetInt("second_team1_int"), new[] { Team(1), Team(2) });
        Assert.Contains(PlayerPrefs.GetInt("second_team2_int"), new[] { Team(3), Team(4) });
        int semi = PlayerPrefs.GetInt("second_team_int");
        // The later opponents come from pairs of slots: 1 or 2, 3 or 4, and 5 or 7. The final
        // opponent is one of the two second-round teams, and each stored name matches its number.
        Assert.Contains(semi, new[] { Team(5), Team(7) });
        Assert.Equal(teams[semi], PlayerPrefs.GetString("second_team3"));
        int final = PlayerPrefs.GetInt("third_oop");
        Assert.Contains(final, new[] { PlayerPrefs.GetInt("second_team1_int"), PlayerPrefs.GetInt("second_team2_int") });
        Assert.Equal(teams[final], PlayerPrefs.GetString("third1"));

        Click(styles[10]);
        Assert.False(check_rand.draw_bool);
        Click(styles[1]);
        Assert.Equal("9", Engine.Loads.Single());
    }

    [Fact]
    public void MenuSettingsToggleSoundAndEscapeAsksToExit()
    {
        Menu();
        // Style 2 opens settings, where 30 turns the sound off (saved as "false", volume 0) and 31
        // turns it back on. Style 28 returns to the screen where style 1 is drawn.
        Click(styles[2]);
        Click(styles[30]);
        Assert.Equal("false", PlayerPrefs.GetString("sound"));
        Assert.Equal(0, AudioListener.volume);
        Click(styles[31]);
        Assert.Equal(1, AudioListener.volume);
        Click(styles[28]);
        Assert.True(Drawn(styles[1]));
        // Escape brings up the exit prompt, where 33 stays on the menu and 32 quits.
        Engine.Press(KeyCode.Escape);
        Engine.Frame();
        Click(styles[33]);
        Assert.True(Drawn(styles[1]));
        Engine.Press(KeyCode.Escape);
        Engine.Frame();
        Click(styles[32]);
        Assert.True(Engine.Quitted);
    }
}
