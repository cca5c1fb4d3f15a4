/*
 * Draws the match HUD and its overlay menus (half-time, pause, full time, result and tournament
 * bracket) with immediate-mode GUI. What it shows depends on the loaded scene index, static flags
 * on timeee and friendly_win_camera1, and values kept in PlayerPrefs. Start sets audio volume, the
 * time scale, font sizes and the two logo indices that OnGUI adds to 2 to pick skin styles.
 * Because OnGUI runs on every GUI event, it re-freezes time on each pass a menu is open and guards
 * one-time work such as ad videos and win counters with bool fields. It moves on by loading scenes
 * 8 to 12, and passes results and tournament progress between scenes as PlayerPrefs strings
 * compared against "true" and "false".
 */
using UnityEngine;
using Ads;





public class UI : MonoBehaviour
{
	/// <summary>
	/// Set while the pause menu is open. The pause button is only drawn while it is false, and the
	/// menu's restart, resume and quit buttons clear it.
	/// </summary>
	private bool pause_bool;
	/// <summary>
	/// Limits the pause-menu video to one request per pause. Resume clears it, so the next pause
	/// asks for another.
	/// </summary>
	private bool pause_ads;
	/// <summary>
	/// Shared by the draw, career result and friendly result screens so a video is requested once
	/// per scene, not on every GUI pass.
	/// </summary>
	private bool gameover_bool;
	/// <summary>
	/// Its customStyles supply every button and label drawn here: 0 is the clock text, 11 the score
	/// text, 2 plus a team index a logo, and the others panels and buttons.
	/// </summary>
	public GUISkin Gameplay;

	//image_component
	public static int logo_int;
	/// <summary>
	/// Same as logo_int, but for the opponent, read from OOP_team.
	/// </summary>
	public static int logo_int_oop;

	/// <summary>
	/// Full-screen texture drawn first in each overlay so the menu covers the pitch.
	/// </summary>
	public Texture BG;

	//tournament
	public static bool continue_1_bool;
	private int count;
	public AudioClip click;
	/// <summary>
	/// True until the half-time video has been requested once in this scene.
	/// </summary>
	private bool halftime_Ads;
	/// <summary>
	/// Together with total_win_bool, makes friendlies_win and total_win each grow by one per scene,
	/// even though the code that adds to them runs on every GUI pass.
	/// </summary>
	private bool total_friendly_bool;
	private bool total_win_bool;

	
	/// <summary>
	/// Runs once per scene load. It resets the per-scene guards and reads the sound and team
	/// settings before the first OnGUI pass.
	/// </summary>
	void Start ()
	{	
		

		Ads.AdManager.ShowBanner ();
		halftime_Ads = true;

		pause_ads = false;
		gameover_bool = false;
		total_win_bool = true;
		total_friendly_bool = true;

		//sound status
		if (PlayerPrefs.GetString ("sound") == "true")
		{
			// Any other stored value, including a missing key, matches neither check and leaves
			// the listener volume as it was.
			AudioListener.volume = 1;
		}

		if (PlayerPrefs.GetString ("sound") == "false")
		{
			AudioListener.volume = 0;
		}

		// Time.timeScale is global and survives scene loads, and the bracket buttons load scene 9
		// while time is still frozen by the result dialog, so it is restarted here.
		if (Application.loadedLevel == 9) {

			Time.timeScale = 1;

		}

		pause_bool = false;
		count = 1;
		// Static, so without this it would stay true from the last bracket screen.
		continue_1_bool = false;


		// Every scene except 9, 11 and 12 starts frozen until something sets the time scale back to 1.
		if (Application.loadedLevel != 9 && Application.loadedLevel != 11 && Application.loadedLevel != 12) {
			Time.timeScale = 0;
		

		
		}


		// Scene 10 zeroes both goal counts that the score labels and the full-time checks read.
		if (Application.loadedLevel == 10) {
			PlayerPrefs.SetInt ("ply_goals", 0);
			PlayerPrefs.SetInt ("oop_goals", 0);
		}



		// Integer math scales the font with screen width: 1280 wide gives 1280*15/500 = 38 (38.4
		// truncated), and 500 wide gives 15.
		Gameplay.customStyles [0].fontSize =  Screen.width *15/500;//15


		Gameplay.customStyles [0].normal.textColor = Color.black;

		// The score style gets the same size, so the clock and both scores match.
		Gameplay.customStyles [11].fontSize =  Screen.width *15/500;//15
	
		Gameplay.customStyles [11].normal.textColor = Color.red;


		// Each listed name maps to 1..8. A name that matches no case leaves the static value
		// unchanged, so that logo falls back to whatever an earlier scene set.
		switch (PlayerPrefs.GetString ("OOP_team")) {
		case "Barca Demons":
			logo_int_oop = 1;
			break;
		case "Madrid Angles":
			logo_int_oop = 2;
			break;
		
		case "Manchester Devils":
			logo_int_oop =3;
			break;
		
		case "West London Blues":
			logo_int_oop = 4;
			break;
		
		case "Milan Galaxy":
			logo_int_oop = 5;
			break;
		
		case "Munich Knights":
			logo_int_oop = 6;
			break;
		
		case "Paris Giants":
			logo_int_oop = 7;
			break;
		
		case "Los Angles Tigers":
			logo_int_oop = 8;
			break;
		

		
		}
		// Same mapping for the player's team, stored in logo_int.
		switch (PlayerPrefs.GetString ("ply_team")) {
		case "Barca Demons":
			logo_int = 1;
			break;
		case "Madrid Angles":
			logo_int = 2;
			break;
		
		case "Manchester Devils":
			logo_int =3;
			break;
		
		case "West London Blues":
			logo_int = 4;
			break;
		
		case "Milan Galaxy":
			logo_int = 5;
			break;
		
		case "Munich Knights":
			logo_int = 6;
			break;
		
		case "Paris Giants":
			logo_int = 7;
			break;
		
		case "Los Angles Tigers":
			logo_int = 8;
			break;
		

		
		}

	}
	void Update ()
	{

	}
	/// <summary>
	/// Called for each GUI event, often more than once per frame, so each one-shot action needs its
	/// own guard flag. Scene 11 gets the result and bracket screens, scene 9 just the header and a
	/// button to scene 10, and other scenes the live HUD with half-time, full-time and pause
	/// overlays.
	/// </summary>
	void OnGUI ()

	{

		if (Application.loadedLevel != 11) {
			// Header strip across the top. GUI.Button with empty text only draws the style's image
			// here, and its click result is ignored.
			GUI.Button (new Rect (Screen.width * 0.258f, Screen.height * 0.0f, Screen.width * 0.48f, Screen.height * 0.18f), "", Gameplay.customStyles [1]);
			// The style index is 2 + logo_int, so team 1 uses style 3 and team 8 uses style 10.
			GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.03f, Screen.width * 0.066f, Screen.height * 0.125f), "", Gameplay.customStyles [2 + logo_int]);
			GUI.Button (new Rect (Screen.width * 0.685f, Screen.height * 0.03f, Screen.width * 0.066f, Screen.height * 0.125f), "", Gameplay.customStyles [2 + logo_int_oop]);
			
			
			if (Application.loadedLevel != 9)
			{
				// Label rects ten screens wide keep the text from clipping. The clock is cut to
				// whole units and padded, so 7.9 shows as 07.
				GUI.Label (new Rect (Screen.width * 0.483f, Screen.height * 0.0585f, Screen.width * 10, Screen.height * 10), ((int)timeee.calc_time).ToString ("00"), Gameplay.customStyles [0]);
				GUI.Label (new Rect (Screen.width * 0.380f, Screen.height * 0.0585f, Screen.width * 10, Screen.height * 10), (PlayerPrefs.GetInt ("ply_goals")).ToString ("0"), Gameplay.customStyles [11]);
				GUI.Label (new Rect (Screen.width * 0.605f, Screen.height * 0.0585f, Screen.width * 10, Screen.height * 10), (PlayerPrefs.GetInt ("oop_goals")).ToString ("0"), Gameplay.customStyles [11]);

			// Half-time overlay. It requests one video, redraws the header lower on the
			// background, and freezes time on every pass until a button clears half_time_bool1.
			if (timeee.half_time_bool1) {


				if (halftime_Ads) {
					AdManager.ShowVideo ();
					halftime_Ads = false;
				}
				
				GUI.DrawTexture (new Rect (Screen.width * 0.0f, Screen.height * 0.0f, Screen.width * 1f, Screen.height * 1f), BG);
				
				
				GUI.Button (new Rect (Screen.width * 0.258f, Screen.height * 0.2f, Screen.width * 0.48f, Screen.height * 0.18f), "", Gameplay.customStyles [1]);
				GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.23f, Screen.width * 0.066f, Screen.height * 0.125f), "", Gameplay.customStyles [2 + logo_int]);
				GUI.Button (new Rect (Screen.width * 0.685f, Screen.height * 0.23f, Screen.width * 0.066f, Screen.height * 0.125f), "", Gameplay.customStyles [2 + logo_int_oop]);
				

				GUI.Label (new Rect (Screen.width * 0.483f, Screen.height * 0.2585f, Screen.width * 10, Screen.height * 10), ((int)timeee.calc_time).ToString ("00"), Gameplay.customStyles [0]);
				GUI.Label (new Rect (Screen.width * 0.380f, Screen.height * 0.2585f, Screen.width * 10, Screen.height * 10), (PlayerPrefs.GetInt ("ply_goals")).ToString ("0"), Gameplay.customStyles [11]);
				GUI.Label (new Rect (Screen.width * 0.605f, Screen.height * 0.2585f, Screen.width * 10, Screen.height * 10), (PlayerPrefs.GetInt ("oop_goals")).ToString ("0"), Gameplay.customStyles [11]);
				
				
				// Set on each pass, so while the flag stays set, any restart of time elsewhere is
				// undone on the next pass.
				Time.timeScale = 0;

				// Continue clears the flag, puts the main camera's InGameState_Script back to
				// KICK_OFF, and sets kickoff_OOP_bool and kickoff_main_bool true and
				// kickoff_player_bool false.
				if (GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.7f, Screen.width * 0.28f, Screen.height * 0.15f), "", Gameplay.customStyles [12])) {
					// Play is given a delay argument of 100 before PlayOneShot layers the click
					// clip over the same source.
					GetComponent<AudioSource>().Play(100);
					GetComponent<AudioSource>().PlayOneShot(click);
					timeee.half_time_bool1 = false;
					Camera.main.GetComponent<InGameState_Script> ().state = InGameState_Script.InGameState.KICK_OFF;
					InGameState_Script.kickoff_OOP_bool = true;
					InGameState_Script.kickoff_player_bool = false;
					InGameState_Script.kickoff_main_bool = true;
					
				}
				
				if (GUI.Button (new Rect (Screen.width * 0.48f, Screen.height * 0.7f, Screen.width * 0.28f, Screen.height * 0.15f), "", Gameplay.customStyles [13])) {
					// Cleared with the time scale, or this menu's next pass freezes it again.
					timeee.half_time_bool1 = false;
					Time.timeScale = 1;
					Application.LoadLevel (8);
					
				}
				
				
				// Heading image, drawn after the panel so it sits on top.
				GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.042f, Screen.width * 0.2f, Screen.height * 0.06f), "", Gameplay.customStyles [14]);
				
				
				// Ends the pass so the full-time and pause branches below neither draw over the
				// half-time overlay nor react to input under it.
				return;
				
				
			}
			// At full time, a draw shows its own overlay. A win or loss records player_win and
			// leaves for scene 11, or for scene 12 when final_match is "true".
			if (timeee.finish_game) {
				

			
				// Draw: freezes time, requests one video per scene through gameover_bool, and
				// offers buttons by whichever mode key is "true".
				if (PlayerPrefs.GetInt ("ply_goals") == PlayerPrefs.GetInt ("oop_goals")) {
					
					Time.timeScale = 0;
					
					
					if (!gameover_bool) {
						
						AdManager.ShowVideo ();
						gameover_bool = true;
						
					}
					
					
					GUI.DrawTexture (new Rect (Screen.width * 0.0f, Screen.height * 0.0f, Screen.width * 1f, Screen.height * 1f), BG);
					
					
					GUI.Button (new Rect (Screen.width * 0.45f, Screen.height * 0.048f, Screen.width * 0.1f, Screen.height * 0.05f), "", Gameplay.customStyles [22]);
					
					GUI.Button (new Rect (Screen.width * 0.258f, Screen.height * 0.2f, Screen.width * 0.48f, Screen.height * 0.18f), "", Gameplay.customStyles [1]);
					GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.23f, Screen.width * 0.066f, Screen.height * 0.125f), "", Gameplay.customStyles [2 + logo_int]);
					GUI.Button (new Rect (Screen.width * 0.685f, Screen.height * 0.23f, Screen.width * 0.066f, Screen.height * 0.125f), "", Gameplay.customStyles [2 + logo_int_oop]);
					
					
					GUI.Label (new Rect (Screen.width * 0.483f, Screen.height * 0.2585f, Screen.width * 10, Screen.height * 10), ((int)timeee.calc_time).ToString ("00"), Gameplay.customStyles [0]);
					GUI.Label (new Rect (Screen.width * 0.380f, Screen.height * 0.2585f, Screen.width * 10, Screen.height * 10), (PlayerPrefs.GetInt ("ply_goals")).ToString ("0"), Gameplay.customStyles [11]);
					GUI.Label (new Rect (Screen.width * 0.605f, Screen.height * 0.2585f, Screen.width * 10, Screen.height * 10), (PlayerPrefs.GetInt ("oop_goals")).ToString ("0"), Gameplay.customStyles [11]);
					
					// Career draws offer only the scene 9 button. The lines after LoadLevel still
					// run once it returns, clearing pause_bool and restarting time.
					if (PlayerPrefs.GetString ("career_mode_select") == "true") {
						GUI.Button (new Rect (Screen.width * 0.37f, Screen.height * 0.4f, Screen.width * 0.28f, Screen.height * 0.22f), "", Gameplay.customStyles [25]);
						
						if (GUI.Button (new Rect (Screen.width * 0.71f, Screen.height * 0.7f, Screen.width * 0.28f, Screen.height * 0.15f), "", Gameplay.customStyles [24])) {
							GetComponent<AudioSource>().Play(100);
							GetComponent<AudioSource>().PlayOneShot(click);
							Application.LoadLevel (9);
							pause_bool = false;
							Time.timeScale = 1;
						}
					}
					
					// Friendly draws add a restart button. It clears finish_game, which this
					// branch reads on every pass, before loading scene 8.
					if (PlayerPrefs.GetString ("friendly_mode_select") == "true") {
						GUI.Button (new Rect (Screen.width * 0.37f, Screen.height * 0.4f, Screen.width * 0.28f, Screen.height * 0.22f), "", Gameplay.customStyles [25]);
						
						if (GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.7f, Screen.width * 0.28f, Screen.height * 0.15f), "", Gameplay.customStyles [18])) {
							GetComponent<AudioSource>().Play(100);
							GetComponent<AudioSource>().PlayOneShot(click);
							Time.timeScale = 1;
							timeee.finish_game = false;
							Application.LoadLevel (8);
						}
						
						if (GUI.Button (new Rect (Screen.width * 0.48f, Screen.height * 0.7f, Screen.width * 0.28f, Screen.height * 0.15f), "", Gameplay.customStyles [16])) {
							GetComponent<AudioSource>().Play(100);
							GetComponent<AudioSource>().PlayOneShot(click);
							Application.LoadLevel (9);
							pause_bool = false;
							Time.timeScale = 1;
						}
					}
					
				}
				
				// Win: total_win grows once per scene thanks to total_win_bool, though this block
				// runs on every pass until the scene changes.
				if (PlayerPrefs.GetInt ("ply_goals") > PlayerPrefs.GetInt ("oop_goals")) {
					
					
          
					if(total_win_bool)
					{
						PlayerPrefs.SetInt ("total_win", PlayerPrefs.GetInt ("total_win") + 1);
						total_win_bool = false;
					}


					PlayerPrefs.SetString ("player_win", "true");
					// If final_match holds neither string, no scene is loaded and these checks
					// repeat on each pass.
					if (PlayerPrefs.GetString ("final_match") == "false") {
						Application.LoadLevel (11);
					}
					
					if (PlayerPrefs.GetString ("final_match") == "true") {
						Application.LoadLevel (12);
					}
				}
				
				// Loss: same routing as a win, but with no counter and player_win set to "false".
				// Scene 11 reads player_win to choose its panel.
				if (PlayerPrefs.GetInt ("ply_goals") < PlayerPrefs.GetInt ("oop_goals")) {
					PlayerPrefs.SetString ("player_win", "false");
					if (PlayerPrefs.GetString ("final_match") == "false") {
						Application.LoadLevel (11);
					}
					if (PlayerPrefs.GetString ("final_match") == "true") {
						Application.LoadLevel (12);
						return;
					}
					
				}
				
			}
			else {
				
				//pause btn
				if (!pause_bool) {
					// Opens from the small button or Escape. GetKeyDown stays true for the whole
					// frame, but once pause_bool is set, later GUI events in that frame skip this
					// check.
					if (GUI.Button (new Rect (Screen.width * 0.01f, Screen.height * 0.08f, Screen.width * 0.04f, Screen.height * 0.06f), "", Gameplay.customStyles [17]) || Input.GetKeyDown(KeyCode.Escape)) {
						
						Time.timeScale = 0;
						pause_bool = true;
					}
				}
				
				
				//%resume_menu
				if (pause_bool) {
					
					// Pause menu: background, one video per pause, the header and scores redrawn
					// lower, and time re-frozen on every pass.
					GUI.DrawTexture (new Rect (Screen.width * 0.0f, Screen.height * 0.0f, Screen.width * 1f, Screen.height * 1f), BG);
					
					
					if (!pause_ads) {
						AdManager.ShowVideo ();
						pause_ads = true;
					}
					
					
					GUI.Button (new Rect (Screen.width * 0.436f, Screen.height * 0.042f, Screen.width * 0.12f, Screen.height * 0.05f), "", Gameplay.customStyles [15]);
					
					GUI.Button (new Rect (Screen.width * 0.258f, Screen.height * 0.2f, Screen.width * 0.48f, Screen.height * 0.18f), "", Gameplay.customStyles [1]);
					GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.23f, Screen.width * 0.066f, Screen.height * 0.125f), "", Gameplay.customStyles [2 + logo_int]);
					GUI.Button (new Rect (Screen.width * 0.685f, Screen.height * 0.23f, Screen.width * 0.066f, Screen.height * 0.125f), "", Gameplay.customStyles [2 + logo_int_oop]);
					
					
					GUI.Label (new Rect (Screen.width * 0.483f, Screen.height * 0.2585f, Screen.width * 10, Screen.height * 10), ((int)timeee.calc_time).ToString ("00"), Gameplay.customStyles [0]);
					GUI.Label (new Rect (Screen.width * 0.380f, Screen.height * 0.2585f, Screen.width * 10, Screen.height * 10), (PlayerPrefs.GetInt ("ply_goals")).ToString ("0"), Gameplay.customStyles [11]);
					GUI.Label (new Rect (Screen.width * 0.605f, Screen.height * 0.2585f, Screen.width * 10, Screen.height * 10), (PlayerPrefs.GetInt ("oop_goals")).ToString ("0"), Gameplay.customStyles [11]);
					
					
				
						Time.timeScale = 0;
					
					
						// Restart loads scene 8 with time running again.
						if (GUI.Button (new Rect (Screen.width * 0.14f, Screen.height * 0.7f, Screen.width * 0.28f, Screen.height * 0.15f), "", Gameplay.customStyles [18])) {
	
							Time.timeScale = 1;
							pause_bool = false;
							Application.LoadLevel (8);
						}
					
						// Resume clears pause_ads so the next pause requests a new video, then
						// restarts time.
						if (GUI.Button (new Rect (Screen.width * 0.38f, Screen.height * 0.7f, Screen.width * 0.28f, Screen.height * 0.15f), "", Gameplay.customStyles [12])) {
							GetComponent<AudioSource>().Play(100);
							pause_ads = false;
							GetComponent<AudioSource>().PlayOneShot(click);
							Time.timeScale = 1;
							pause_bool = false;
						}
					
						// Leaves for scene 9, clearing pause_bool and restoring time as the other
						// exits do.
						if (GUI.Button (new Rect (Screen.width * 0.61f, Screen.height * 0.7f, Screen.width * 0.28f, Screen.height * 0.15f), "", Gameplay.customStyles [16])) {
							GetComponent<AudioSource>().Play(100);
							GetComponent<AudioSource>().PlayOneShot(click);
							Application.LoadLevel (9);
							pause_bool = false;
							Time.timeScale = 1;
							
						}
					}
					
				}
				
			
			}
            else
            {


              // Scene 9 has only the header and logos, with no clock or scores, and this button,
              // which loads scene 10.
              if (GUI.Button(new Rect(Screen.width * 0.85f, Screen.height * 0.06f, Screen.width * 0.1f, Screen.height * 0.07f), "", Gameplay.customStyles[28]))
               {
                 Application.LoadLevel(10);
                  return;
               }

           }
        }
        //result gameplay
        else if (Application.loadedLevel == 11)
        {

            // Scene 11 always draws the header. Until continue_1_bool is set it shows the final
            // score and result dialog, and after that the tournament bracket.
            GUI.Button (new Rect (Screen.width * 0.258f, Screen.height * 0.0f, Screen.width * 0.48f, Screen.height * 0.18f), "", Gameplay.customStyles [1]);
			if (!continue_1_bool) {
	
				GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.03f, Screen.width * 0.066f, Screen.height * 0.125f), "", Gameplay.customStyles [2 + logo_int]);
				GUI.Button (new Rect (Screen.width * 0.685f, Screen.height * 0.03f, Screen.width * 0.066f, Screen.height * 0.125f), "", Gameplay.customStyles [2 + logo_int_oop]);
			
				// A fixed 90 stands in for the live clock and uses the same format.
				GUI.Label (new Rect (Screen.width * 0.483f, Screen.height * 0.0585f, Screen.width * 10, Screen.height * 10), ((int)90).ToString ("00"), Gameplay.customStyles [0]);
				GUI.Label (new Rect (Screen.width * 0.380f, Screen.height * 0.0585f, Screen.width * 10, Screen.height * 10), (PlayerPrefs.GetInt ("ply_goals")).ToString ("0"), Gameplay.customStyles [11]);
				GUI.Label (new Rect (Screen.width * 0.605f, Screen.height * 0.0585f, Screen.width * 10, Screen.height * 10), (PlayerPrefs.GetInt ("oop_goals")).ToString ("0"), Gameplay.customStyles [11]);
				
				// While show_dailog is set, the result dialog freezes time on every pass until a
				// button loads another scene.
				if (friendly_win_camera1.show_dailog) {
					Time.timeScale = 0;
					GUI.DrawTexture (new Rect (Screen.width * 0.0f, Screen.height * 0.0f, Screen.width * 1f, Screen.height * 1f), BG);
					
					GUI.Button (new Rect (Screen.width * 0.45f, Screen.height * 0.048f, Screen.width * 0.1f, Screen.height * 0.05f), "", Gameplay.customStyles [22]);
					
					GUI.Button (new Rect (Screen.width * 0.258f, Screen.height * 0.2f, Screen.width * 0.48f, Screen.height * 0.18f), "", Gameplay.customStyles [1]);
					GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.23f, Screen.width * 0.066f, Screen.height * 0.125f), "", Gameplay.customStyles [2 + logo_int]);
					GUI.Button (new Rect (Screen.width * 0.685f, Screen.height * 0.23f, Screen.width * 0.066f, Screen.height * 0.125f), "", Gameplay.customStyles [2 + logo_int_oop]);
					
					
					GUI.Label (new Rect (Screen.width * 0.483f, Screen.height * 0.2585f, Screen.width * 10, Screen.height * 10), ((int)90).ToString ("00"), Gameplay.customStyles [0]);
					GUI.Label (new Rect (Screen.width * 0.380f, Screen.height * 0.2585f, Screen.width * 10, Screen.height * 10), (PlayerPrefs.GetInt ("ply_goals")).ToString ("0"), Gameplay.customStyles [11]);
					GUI.Label (new Rect (Screen.width * 0.605f, Screen.height * 0.2585f, Screen.width * 10, Screen.height * 10), (PlayerPrefs.GetInt ("oop_goals")).ToString ("0"), Gameplay.customStyles [11]);
					
					
					// Career: a loss offers only the restart to scene 8. A win offers continue,
					// and its PlayerPrefs writes pick the semifinal or the final bracket below.
					if (PlayerPrefs.GetString ("career_mode_select") == "true") {
						if (!gameover_bool) {
							
							AdManager.ShowVideo ();
							gameover_bool = true;
							
						}
						
						
						// A player_win value other than "true" or "false" draws neither branch.
						if (PlayerPrefs.GetString ("player_win") == "false") {
							
							GUI.Button (new Rect (Screen.width * 0.37f, Screen.height * 0.4f, Screen.width * 0.28f, Screen.height * 0.22f), "", Gameplay.customStyles [27]);
							
							
							if (GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.7f, Screen.width * 0.28f, Screen.height * 0.15f), "", Gameplay.customStyles [18])) {
								Time.timeScale = 1;
								friendly_win_camera1.show_dailog = false;
								Application.LoadLevel (8);
							}
							
						}
						
						if (PlayerPrefs.GetString ("player_win") == "true") {
							if (PlayerPrefs.GetString ("semifinal_match") == "true") {
								// Semifinal continue sets final to "false", so the final check
								// just below, read in this same pass, skips its button, and
								// afterwards only the semifinal bracket runs.
								if (GUI.Button (new Rect (Screen.width * 0.71f, Screen.height * 0.7f, Screen.width * 0.28f, Screen.height * 0.15f), "", Gameplay.customStyles [21])) {
									
									GetComponent<AudioSource>().Play(100);
									
									GetComponent<AudioSource>().PlayOneShot(click);
									continue_1_bool = true;
									PlayerPrefs.SetString ("semifinal_match", "true"); 
									PlayerPrefs.SetString ("final", "false"); 
								}
							}
							if (PlayerPrefs.GetString ("final") == "true") {
								// Final continue uses the same spot and sets semifinal_match to
								// "false", so afterwards only the final bracket runs.
								if (GUI.Button (new Rect (Screen.width * 0.71f, Screen.height * 0.7f, Screen.width * 0.28f, Screen.height * 0.15f), "", Gameplay.customStyles [21])) {
									
									GetComponent<AudioSource>().Play(100);
									
									GetComponent<AudioSource>().PlayOneShot(click);
									continue_1_bool = true;
									PlayerPrefs.SetString ("final", "true"); 
									PlayerPrefs.SetString ("semifinal_match", "false"); 
								}
							}
							
						}
						
					}
					
					
					// Friendly result: a win adds one friendlies_win per scene. Both outcomes
					// request one video and offer restart and the scene 9 button.
					if (PlayerPrefs.GetString ("friendly_mode_select") == "true") {
						
						if (PlayerPrefs.GetString ("player_win") == "true") {
							if(total_friendly_bool)
							{
								PlayerPrefs.SetInt ("friendlies_win", PlayerPrefs.GetInt ("friendlies_win") + 1);
								total_friendly_bool = false;
							}

							if (!gameover_bool) {
								
								AdManager.ShowVideo ();
								gameover_bool = true;
								
							}
							
							
							if (GUI.Button (new Rect (Screen.width * 0.36f, Screen.height * 0.47f, Screen.width * 0.28f, Screen.height * 0.15f), "", Gameplay.customStyles [29])) {
								
							}
							
						} else {
							
							if (!gameover_bool) {
								
								AdManager.ShowVideo ();
								gameover_bool = true;
								
							}
							
							GUI.Button (new Rect (Screen.width * 0.37f, Screen.height * 0.4f, Screen.width * 0.28f, Screen.height * 0.22f), "", Gameplay.customStyles [27]);
							
						}
						
						if (GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.7f, Screen.width * 0.28f, Screen.height * 0.15f), "", Gameplay.customStyles [18])) {
							GetComponent<AudioSource>().PlayOneShot(click);
							Time.timeScale = 1;
							pause_bool = false;
							friendly_win_camera1.show_dailog = false;
							Application.LoadLevel (8);
						}
						
						if (GUI.Button (new Rect (Screen.width * 0.48f, Screen.height * 0.7f, Screen.width * 0.28f, Screen.height * 0.15f), "", Gameplay.customStyles [16])) {
							GetComponent<AudioSource>().Play(100);
							GetComponent<AudioSource>().PlayOneShot(click);
							Application.LoadLevel (9);
							pause_bool = false;
							Time.timeScale = 1;
						}
						
					}
					
				}
				
			}
			
			
			
			// Checked in the same pass in which continue sets the flag, so the bracket appears at
			// once, drawn over the dialog.
			if (continue_1_bool) {
				
				
				// Semifinal bracket. OOP_team is rewritten from second_team3 on each pass, so the
				// next scene's Start maps that name to logo_int_oop. Both rows take logos from
				// stored indices plus 2, with the player's logo in the lower row.
				if (PlayerPrefs.GetString ("semifinal_match") == "true") {
					
					GUI.DrawTexture (new Rect (Screen.width * 0.0f, Screen.height * 0.0f, Screen.width * 1f, Screen.height * 1f), BG);
					
					
					PlayerPrefs.SetString ("OOP_team", PlayerPrefs.GetString ("second_team3"));
					GUI.Button (new Rect (Screen.width * 0.205f, Screen.height * 0.238f, Screen.width * 0.6f, Screen.height * 0.15f), "", Gameplay.customStyles [26]);
					GUI.Button (new Rect (Screen.width * 0.205f, Screen.height * 0.478f, Screen.width * 0.6f, Screen.height * 0.15f), "", Gameplay.customStyles [26]);
					
					
					
					GUI.Button (new Rect (Screen.width * 0.17f, Screen.height * 0.238f, Screen.width * 0.075f, Screen.height * 0.15f), "", Gameplay.customStyles [PlayerPrefs.GetInt ("second_team1_int") + 2]);
					GUI.Button (new Rect (Screen.width * 0.76f, Screen.height * 0.238f, Screen.width * 0.075f, Screen.height * 0.15f), "", Gameplay.customStyles [PlayerPrefs.GetInt ("second_team2_int") + 2]);
					GUI.Button (new Rect (Screen.width * 0.17f, Screen.height * 0.478f, Screen.width * 0.075f, Screen.height * 0.15f), "", Gameplay.customStyles [PlayerPrefs.GetInt ("second_team_int") + 2]);
				
					GUI.Button (new Rect (Screen.width * 0.76f, Screen.height * 0.478f, Screen.width * 0.075f, Screen.height * 0.15f), "", Gameplay.customStyles [2 + logo_int]);
					
					
					GUI.Button (new Rect (Screen.width * 0.45f, Screen.height * 0.048f, Screen.width * 0.1f, Screen.height * 0.05f), "", Gameplay.customStyles [20]);
					// Continue loads scene 9 while time is still 0 from the dialog (Start restores
					// it there) and switches the keys to the final. Since final becomes "true"
					// before the check below, this pass also draws the final panel on top.
					if (GUI.Button (new Rect (Screen.width * 0.71f, Screen.height * 0.7f, Screen.width * 0.28f, Screen.height * 0.15f), "", Gameplay.customStyles [21])) {
						Application.LoadLevel (9);
						PlayerPrefs.SetString ("semifinal_match", "false");
						PlayerPrefs.SetString ("final", "true");
						
					}
					
				}
				
				
				// Final bracket: one row, with the third_oop team's logo against the player's.
				if (PlayerPrefs.GetString ("final") == "true") {
					
					GUI.DrawTexture (new Rect (Screen.width * 0.0f, Screen.height * 0.0f, Screen.width * 1f, Screen.height * 1f), BG);
					
					
					GUI.Button (new Rect (Screen.width * 0.205f, Screen.height * 0.39f, Screen.width * 0.6f, Screen.height * 0.15f), "", Gameplay.customStyles [26]);
					
					
					
					GUI.Button (new Rect (Screen.width * 0.17f, Screen.height * 0.39f, Screen.width * 0.075f, Screen.height * 0.15f), "", Gameplay.customStyles [PlayerPrefs.GetInt ("third_oop") + 2]);
					
					GUI.Button (new Rect (Screen.width * 0.76f, Screen.height * 0.39f, Screen.width * 0.075f, Screen.height * 0.15f), "", Gameplay.customStyles [2 + logo_int]);
					
					
					GUI.Button (new Rect (Screen.width * 0.45f, Screen.height * 0.048f, Screen.width * 0.1f, Screen.height * 0.05f), "", Gameplay.customStyles [19]);
					
					
					// Sets the final opponent's name and final_match to "true". The full-time
					// result then routes to scene 12 instead of 11.
					if (GUI.Button (new Rect (Screen.width * 0.71f, Screen.height * 0.7f, Screen.width * 0.28f, Screen.height * 0.15f), "", Gameplay.customStyles [21])) {
						GetComponent<AudioSource>().PlayOneShot(click);
						Application.LoadLevel (9);
						PlayerPrefs.SetString ("OOP_team", PlayerPrefs.GetString ("third1"));
						PlayerPrefs.SetString ("final_match", "true");
						
					}
					
				}
			}
		}

	}

}
