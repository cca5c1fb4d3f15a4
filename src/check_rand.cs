using UnityEngine;

/// <summary>
/// The career draw, beside menu in the menu scene. When menu sets start_control_bool, the seven
/// teams other than player_team take draw slots 1 to 7 in random order (menu puts the player in
/// slot 8). Slots meet as menu draws its rows: (1,2), (3,4), (5,7) and (6,8). The other matches of
/// each round get random winners, and the opponents are written for UI's brackets.
/// </summary>
public class check_rand : MonoBehaviour
{
    public static bool draw_bool;
    public static bool start_control_bool;
    public static int player_team;

    public static bool barca_replace1_bool, madrid_replace2_bool, manchester_replace3_bool, west_london_replace4_bool;
    public static bool milan_replace5_bool, munich_replace6_bool, paris_replace7_bool, los_replace8_bool;
    public static int barca_int, madrid_int, manchester_int, west_london_int;
    public static int milan_int, munich_int, paris_int, los_angels_int;

    // Team numbers 1 to 8 follow menu's order.
    static readonly string[] team_names = { "", "Barca Demons", "Madrid Angles", "Manchester Devils", "West London Blues", "Milan Galaxy", "Munich Knights", "Paris Giants", "Los Angles Tigers" };

    void Awake()
    {
        // Static, so a draw from an earlier visit is not shown again.
        draw_bool = false;
        start_control_bool = false;
    }

    void Update()
    {
        if (start_control_bool)
        {
            start_control_bool = false;
            Draw();
        }
    }

    void Draw()
    {
        // slot_team[s] is the team in slot s; the other teams are shuffled into slots 1 to 7.
        int[] slot_team = new int[9];
        int slot = 1;
        for (int team = 1; team <= 8; team++)
        {
            if (team != player_team)
            {
                slot_team[slot++] = team;
            }
        }
        for (int i = 7; i > 1; i--)
        {
            int j = Random.Range(1, i + 1);
            int swap = slot_team[i];
            slot_team[i] = slot_team[j];
            slot_team[j] = swap;
        }
        slot_team[8] = player_team;
        for (int s = 1; s <= 7; s++)
        {
            Place(slot_team[s], s);
        }

        // The player meets slot 6 first; the winner of (5,7) is the semi-final opponent.
        PlayerPrefs.SetString("OOP_team", team_names[slot_team[6]]);
        int winner12 = Winner(slot_team[1], slot_team[2]);
        int winner34 = Winner(slot_team[3], slot_team[4]);
        int winner57 = Winner(slot_team[5], slot_team[7]);
        PlayerPrefs.SetInt("second_team1_int", winner12);
        PlayerPrefs.SetInt("second_team2_int", winner34);
        PlayerPrefs.SetInt("second_team_int", winner57);
        PlayerPrefs.SetString("second_team3", team_names[winner57]);
        // The other semi-final's winner is the final's opponent.
        int finalist = Winner(winner12, winner34);
        PlayerPrefs.SetInt("third_oop", finalist);
        PlayerPrefs.SetString("third1", team_names[finalist]);
        draw_bool = true;
    }

    int Winner(int team1, int team2)
    {
        return Random.Range(0, 2) == 0 ? team1 : team2;
    }

    void Place(int team, int slot)
    {
        switch (team)
        {
            case 1:
                barca_replace1_bool = true;
                barca_int = slot;
                break;
            case 2:
                madrid_replace2_bool = true;
                madrid_int = slot;
                break;
            case 3:
                manchester_replace3_bool = true;
                manchester_int = slot;
                break;
            case 4:
                west_london_replace4_bool = true;
                west_london_int = slot;
                break;
            case 5:
                milan_replace5_bool = true;
                milan_int = slot;
                break;
            case 6:
                munich_replace6_bool = true;
                munich_int = slot;
                break;
            case 7:
                paris_replace7_bool = true;
                paris_int = slot;
                break;
            case 8:
                los_replace8_bool = true;
                los_angels_int = slot;
                break;
        }
    }
}
