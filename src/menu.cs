/*
 * Runs the front-end menu as one immediate-mode GUI. Start resets the PlayerPrefs keys that carry
 * match setup and sets the default teams. OnGUI then redraws every screen each call from a set of
 * boolean flags, with the screens in a chain: main menu, mode choice, then either the career team
 * pick and the tournament draw or the friendly player and opponent picks, and last a match-length
 * screen whose play button loads scene 9. Team choices and match length leave the menu through
 * PlayerPrefs and through static fields on check_rand, which the draw screen also reads back to
 * place each team. A shared back button on every screen but the main menu clears the flags and
 * mode prefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds the whole menu state in fields. ply_team_select, select_oop_for_career_bool and
/// main_menu_bool are static, so every instance shares them and they survive a scene load; Start
/// overwrites them each time the menu scene starts.
/// </summary>
public class menu : MonoBehaviour {
	/// <summary>
	/// Scratch value used by the match-length arrows when they read the half_minute pref, step it
	/// and write it back.
	/// </summary>
	int half_minutes;
	/// <summary>
	/// Player's team index, kept in 1..8 by every arrow handler. OnGUI maps it to the ply_team pref
	/// name and to skin style ply_team_select + 19 for the crest, so team 1 shows style 20 and team
	/// 8 style 27.
	/// </summary>
	public static int ply_team_select ;
	/// <summary>
	/// Opponent index for friendlies, also 1..8. The friendly arrows keep it different from
	/// ply_team_select, and its crest is style OOP_team_select + 19.
	/// </summary>
	int OOP_team_select;
	string team_name;
	/// <summary>
	/// True while either friendly step (player pick or opponent pick) is on screen.
	/// </summary>
	bool friendly_mode_bool ;
	/// <summary>
	/// Marks the friendly player-pick step; the first next button clears it and moves to the
	/// opponent step.
	/// </summary>
	bool friendly_next;
	/// <summary>
	/// Marks the friendly opponent-pick step; the second next button clears it.
	/// </summary>
	bool OOP_next;
	/// <summary>
	/// True while the career team-pick screen is up.
	/// </summary>
	bool Career_mode_bool;
	/// <summary>
	/// Raised when a career team is confirmed; the draw screen shows only while this and
	/// check_rand.draw_bool are both true.
	/// </summary>
	public static bool select_oop_for_career_bool;
	/// <summary>
	/// True while the friendly and career choice buttons are shown.
	/// </summary>
	bool check_mode_bool ;

	/// <summary>
	/// True on the match-length screen, the last step before the match scene loads.
	/// </summary>
	bool half_mints_bool;
	float check1111;
	/// <summary>
	/// Every button and image comes from customStyles by index, so a button's look depends on the
	/// style index it is given, not on its empty text.
	/// </summary>
	public GUISkin main_menu_skin;
	/// <summary>
	/// True on the main menu. The overlays and the back button test it directly, and the back
	/// button sets it true again to return.
	/// </summary>
	public static bool main_menu_bool;
	/// <summary>
	/// Flag for the settings overlay that holds the sound toggle.
	/// </summary>
	bool setting_bool;


	/// <summary>
	/// Short sound played through this object's AudioSource on most button clicks.
	/// </summary>
	public AudioClip click ;

	public Texture setting ;
	public Texture exit_bg ;
	/// <summary>
	/// Flag for the exit-confirmation overlay, raised by Escape on the main menu.
	/// </summary>
	bool exit_bool;
	/// <summary>
	/// Arms the one-time video ad for the first mode choice after Start; cleared once the video is
	/// requested.
	/// </summary>
	bool show_menu_Ads;

	/// <summary>
	/// Font assigned at start to custom style 0, the text style used for the match-length labels.
	/// </summary>
	public Font dsdi;

	public GameObject noadds;
	// Use this for initialization
	void Start () 
	{

		// Style 0's font, size and colour are all set here at runtime, below, before any label
		// uses it.
		main_menu_skin.customStyles[0].font=dsdi;


		// The video flag is re-armed and banner and interstitial ads are requested every time the
		// menu starts.
		show_menu_Ads = true;
		Ads.AdManager.ShowBanner ();
		Ads.AdManager.ShowInterstitial ();

		exit_bool = false;
		// GetString returns an empty string for a missing key, so this block runs only when
		// sound_assign was never written. It defaults sound to on once and leaves a later player
		// choice alone.
		if (PlayerPrefs.GetString ("sound_assign") == "") {
			PlayerPrefs.SetString ("sound", "true");
			PlayerPrefs.SetString ("sound_assign", "done");
			PlayerPrefs.Save ();
		}
		// Tournament progress and mode-selection prefs are rewritten on each start, so coming back
		// to the menu begins with no mode chosen.
		PlayerPrefs.SetString ("semifinal_match", "true");
		setting_bool = false;
		PlayerPrefs.SetString ("final_match", "false");

		PlayerPrefs.SetString ("career_mode_select", "false");
		PlayerPrefs.SetString ("friendly_mode_select", "false");



		// Integer arithmetic scales the text with screen width: a 1280-pixel-wide screen gives
		// 1280 * 20 / 500 = 51, and an 800-pixel one gives 32.
		main_menu_skin.customStyles[0].fontSize = Screen.width * 20 / 500;

		main_menu_skin.customStyles[0].normal.textColor = Color.black;
		// All screen flags, including the static ones left from an earlier visit, are reset so the
		// menu always opens on the main menu.
		friendly_next = false;
		OOP_next = false;
		check1111=0.2f;
		select_oop_for_career_bool = false;
		main_menu_bool = true;
		half_mints_bool = false;
		friendly_mode_bool = false;
		Career_mode_bool = false;

		// Default picks are player 2 and opponent 4, which already differ as the friendly arrows
		// require.
		ply_team_select = 2;
		OOP_team_select = 4;
		// Match length is reset to 3 on every start, displayed as 03 : 00 on the length screen.
		PlayerPrefs.SetInt ("half_minute", 3);
	}
	
	// Update is called once per frame
	void Update () 
	{

	}




	/// <summary>
	/// Unity calls this for each GUI event, which can be several times a frame, so each block both
	/// draws and handles input. Block order matters: a flag changed by a button earlier in the call
	/// is already seen by the blocks after it in that same call.
	/// </summary>
	void OnGUI()
	{
		
		// Main menu: the centre button (style 1) opens the mode choice, the left one (style 2) the
		// settings overlay, and the right one (style 3) an external store page.
		if (main_menu_bool == true) {

			if (GUI.Button (new Rect (Screen.width * 0.355f, Screen.height * 0.33f, Screen.width * 0.3f, Screen.height * 0.3f), "", main_menu_skin.customStyles [1])) {
				main_menu_bool = false;
				this.GetComponent<AudioSource> ().PlayOneShot (click);
				check_mode_bool = true;
			}
		
			if (GUI.Button (new Rect (Screen.width * 0.12f, Screen.height * 0.36f, Screen.width * 0.24f, Screen.height * 0.24f), "", main_menu_skin.customStyles [2])) {
				this.GetComponent<AudioSource> ().PlayOneShot (click);
				main_menu_bool = false;
				setting_bool = true;
			}
			// Escape on the main menu opens the exit confirmation instead of quitting straight
			// away.
			if (Input.GetKeyDown (KeyCode.Escape)) {
				exit_bool = true;
				main_menu_bool = false;
			}

			// Opens a Play Store developer page in the browser or store app; no menu flag changes,
			// so the main menu stays up.
			if (GUI.Button (new Rect (Screen.width * 0.65f, Screen.height * 0.36f, Screen.width * 0.24f, Screen.height * 0.24f), "", main_menu_skin.customStyles [3])) {
				this.GetComponent<AudioSource> ().PlayOneShot (click);
				Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");

			}
		}

		// Exit overlay: style 32 calls Application.Quit, which does nothing in the editor, and
		// style 33 closes the overlay and returns to the main menu.
		if ((exit_bool == true) && (main_menu_bool != true)) {
			GUI.DrawTexture (new Rect (Screen.width * 0.06f, Screen.height * 0.3f, Screen.width * 0.87f, Screen.height * 0.38f), exit_bg);
			if (GUI.Button (new Rect (Screen.width * 0.2f, Screen.height * 0.5f, Screen.width * 0.35f, Screen.height * 0.15f), "", main_menu_skin.customStyles[32])) {
				Application.Quit ();
			}
			if (GUI.Button (new Rect (Screen.width * 0.5f, Screen.height * 0.5f, Screen.width * 0.35f, Screen.height * 0.15f), "", main_menu_skin.customStyles[33])) {
				exit_bool = false;
				main_menu_bool = true;
			}
		}

		// Settings overlay with one sound toggle that swaps between style 30 and style 31 at the
		// same spot.
		if((setting_bool==true)&&(main_menu_bool!=true))
		{
			GUI.DrawTexture(new Rect(Screen.width*0.06f,Screen.height*0.38f,Screen.width*0.87f,Screen.height*0.25f),setting);

			// && short-circuits, so a toggle is drawn only when the pref matches it. The pref
			// holds "true" or "false" as Start and these buttons write it, so normally just one
			// toggle shows. Turning sound off sets AudioListener.volume to 0, which mutes all
			// audio, and saves the choice at once.
			if((PlayerPrefs.GetString("sound")=="true")&&GUI.Button(new Rect(Screen.width*0.7f,Screen.height*0.5f,Screen.width*0.03f,Screen.height*0.06f),"",main_menu_skin.customStyles[30]))
			{
				PlayerPrefs.SetString("sound","false");
				PlayerPrefs.Save();
				AudioListener.volume=0;
			}
			// Turning sound on restores the global listener volume to 1 and saves the pref.
			if((PlayerPrefs.GetString("sound")=="false")&&GUI.Button(new Rect(Screen.width*0.7f,Screen.height*0.5f,Screen.width*0.03f,Screen.height*0.06f),"",main_menu_skin.customStyles[31]))
			{
				PlayerPrefs.SetString("sound","true");
				PlayerPrefs.Save();
				AudioListener.volume=1;
			}

		}








		// Back button, drawn on every screen except the main menu, including the overlays and the
		// draw screen. It clears the screen flags, resets both mode prefs to "false" and shows the
		// main menu, so the next pick starts again from the mode choice.
		if ((main_menu_bool != true)&&(GUI.Button(new Rect(Screen.width*0.05f,Screen.height*0.878f,Screen.width*0.08f,Screen.height*0.1f),
			"",main_menu_skin.customStyles[28])))
		{
			this.GetComponent<AudioSource> ().PlayOneShot (click);

			exit_bool = false;

			setting_bool = false;

			PlayerPrefs.SetString("career_mode_select","false");
			PlayerPrefs.SetString("friendly_mode_select","false");
			main_menu_bool = true;
			check_mode_bool = false;
			
			friendly_mode_bool = false;
			half_mints_bool = false;
			Career_mode_bool = false;
			select_oop_for_career_bool = false;
			OOP_next = false;

		}
		// Mode choice. The single & between the bools evaluates both sides but gives the same
		// result as &&. Style 4 enters friendly mode and style 5 enters career mode.
		if ((check_mode_bool == true)&(Career_mode_bool==false)&&(friendly_mode_bool==false)&&(half_mints_bool==false))
		{
			if (GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.36f, Screen.width * 0.24f, Screen.height * 0.24f), "", main_menu_skin.customStyles [4])) {
				this.GetComponent<AudioSource> ().PlayOneShot (click);

				// The video ad plays only for the first mode pick after Start; later picks in the
				// same visit skip it.
				if (show_menu_Ads == true) {
					Ads.AdManager.ShowBanner ();
					Ads.AdManager.ShowVideo ();
					show_menu_Ads =false;
				}
				// Friendly mode starts on the player-team step.
				friendly_mode_bool = true;
				friendly_next = true;
				// A career pick can leave the player's team on the opponent's; the friendly
				// arrows need the two apart.
				if (OOP_team_select == ply_team_select) {
					// Worked values: both at 8 gives 8 % 8 + 1 = 1, and both at 3 gives 4, so the
					// opponent lands on another index in 1..8.
					OOP_team_select = ply_team_select % 8 + 1;
				}
				// Records the chosen mode in prefs for later scenes; the back button sets it back
				// to "false".
				PlayerPrefs.SetString ("friendly_mode_select", "true");
				check_mode_bool = false;
				Career_mode_bool = false;
				half_mints_bool = false;
			}
		
			if (GUI.Button (new Rect (Screen.width * 0.55f, Screen.height * 0.36f, Screen.width * 0.24f, Screen.height * 0.24f), "", main_menu_skin.customStyles [5])) {

				if (show_menu_Ads == true) {
					Ads.AdManager.ShowVideo ();
					show_menu_Ads =false;
				}
				this.GetComponent<AudioSource> ().PlayOneShot (click);
				friendly_mode_bool = false;
				check_mode_bool = false;
				// Career goes to a single team pick; its opponents come from the draw, not from
				// the opponent arrows.
				Career_mode_bool = true;
				PlayerPrefs.SetString ("career_mode_select", "true");
				half_mints_bool = false;
			}
		}

		// Player crest (style ply_team_select + 19) and player header (style 9) are drawn only
		// while friendly_next is true, which is the friendly player step. The career screen below
		// draws the same two items on its own.
		if(((check_mode_bool==false)&&(Career_mode_bool==true))||((friendly_mode_bool==true)&&(half_mints_bool==false)))
		{
			if (friendly_next == true) {
				// GUI.Button is used here as a styled image; its return value is ignored, so a
				// click does nothing.
				GUI.Button (new Rect (Screen.width * 0.41f, Screen.height * 0.288f, Screen.width * 0.215f, Screen.height * 0.38f), "", main_menu_skin.customStyles [ply_team_select+19]);
				GUI.Button (new Rect (Screen.width * 0.37f, Screen.height * 0.057f, Screen.width * 0.27f, Screen.height * 0.04f), "", main_menu_skin.customStyles [9]);
			}
		}

		// Career team pick. The arrows move ply_team_select through 1..8 without skipping any
		// index, since there is no opponent to avoid.
		if((check_mode_bool==false)&&(Career_mode_bool==true)&&(friendly_mode_bool==false)&&(half_mints_bool==false))
		{

			GUI.Button (new Rect (Screen.width * 0.41f, Screen.height * 0.288f, Screen.width * 0.215f, Screen.height * 0.38f), "", main_menu_skin.customStyles [ply_team_select+19]);
			GUI.Button (new Rect (Screen.width * 0.37f, Screen.height * 0.057f, Screen.width * 0.27f, Screen.height * 0.04f), "", main_menu_skin.customStyles [9]);
			if(GUI.Button(new Rect(Screen.width*0.8f,Screen.height*0.43f,Screen.width*0.1f,Screen.height*0.1f),"",main_menu_skin.customStyles[6]))
			{this.GetComponent<AudioSource> ().PlayOneShot (click);


				// The arrows stop at 8 here and at 1 below, with no wrap-around.
				if (ply_team_select < 8 )
				{
					ply_team_select++;
				}

			}
			if(GUI.Button(new Rect(Screen.width*0.12f,Screen.height*0.43f,Screen.width*0.1f,Screen.height*0.1f),"",main_menu_skin.customStyles[7]))
			{
				// Besides the click one-shot, the left arrow also starts the AudioSource's own
				// clip through Play with a delay argument of 100; the right arrow plays only the
				// click.
				this.GetComponent<AudioSource>().Play(100);

				this.GetComponent<AudioSource> ().PlayOneShot (click);


			
				if (ply_team_select > 1)
				{
					ply_team_select--;
				}
				
			}
			// Confirm button: passes the team index to check_rand, raises
			// check_rand.start_control_bool and switches to the draw state. The draw screen
			// appears only once check_rand.draw_bool is true, and this class never sets that flag
			// to true.
			if(GUI.Button(new Rect(Screen.width*0.86f,Screen.height*0.88f,Screen.width*0.1f,Screen.height*0.1f),
				"",main_menu_skin.customStyles[10]))
			{
				this.GetComponent<AudioSource> ().PlayOneShot (click);
				friendly_mode_bool = false;
				check_mode_bool = false;
				Career_mode_bool = false;
				half_mints_bool = false;
				// check_rand.player_team receives the same 1..8 index as the menu.
				check_rand.player_team=ply_team_select;


				select_oop_for_career_bool = true;
				check_rand.start_control_bool = true;
			}
		}
			
		// Draw screen: four row backgrounds (style 11), then, for each team whose replace flag is
		// set, its name and crest in the slot given by its check_rand int.
		if((check_rand.draw_bool==true)&&(check_mode_bool==false)&&(Career_mode_bool==false)&&(friendly_mode_bool==false)&&(half_mints_bool==false)&&(select_oop_for_career_bool==true))
		{


			GUI.Button(new Rect(Screen.width*0.205f,Screen.height*0.158f,Screen.width*0.6f,Screen.height*0.15f),"",main_menu_skin.customStyles[11]);
			GUI.Button(new Rect(Screen.width*0.205f,Screen.height*0.335f,Screen.width*0.6f,Screen.height*0.15f),"",main_menu_skin.customStyles[11]);
			GUI.Button(new Rect(Screen.width*0.205f,Screen.height*0.51f,Screen.width*0.6f,Screen.height*0.15f),"",main_menu_skin.customStyles[11]);
			GUI.Button(new Rect(Screen.width*0.205f,Screen.height*0.688f,Screen.width*0.6f,Screen.height*0.15f),"",main_menu_skin.customStyles[11]);
			// Slot layout, the same in every team block below. Odd slots are on the left and even
			// slots on the right. Slots 1 and 2 fill the first row, 3 and 4 the second, 5 and 7
			// the third, and 6 and 8 the fourth. Team n uses name style n + 11 and crest style n +
			// 19.
			if(check_rand.barca_replace1_bool ==true)
			{
				if(check_rand.barca_int ==1)
				{
					// Team 1 in slot 1: name style 12 and crest style 20 at the top-left.
					GUI.Button(new Rect(Screen.width*0.3f,Screen.height*0.219f,Screen.width*0.13f,Screen.height*0.041f),"",main_menu_skin.customStyles[12]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.158f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[20]);
				}
				if(check_rand.barca_int ==2)
				{
					GUI.Button(new Rect(Screen.width*0.58f,Screen.height*0.219f,Screen.width*0.13f,Screen.height*0.041f),"",main_menu_skin.customStyles[12]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.158f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[20]);
				}
				if(check_rand.barca_int ==3)
				{
					GUI.Button(new Rect(Screen.width*0.3f,Screen.height*0.4f,Screen.width*0.13f,Screen.height*0.041f),"",main_menu_skin.customStyles[12]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.338f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[20]);
				}
				if(check_rand.barca_int ==4)
				{
					GUI.Button(new Rect(Screen.width*0.58f,Screen.height*0.4f,Screen.width*0.13f,Screen.height*0.041f),"",main_menu_skin.customStyles[12]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.338f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[20]);
				}
				if(check_rand.barca_int ==5)
				{
					GUI.Button(new Rect(Screen.width*0.3f,Screen.height*0.571f,Screen.width*0.13f,Screen.height*0.041f),"",main_menu_skin.customStyles[12]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.518f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[20]);
				}
				if(check_rand.barca_int ==7)
				{
					GUI.Button(new Rect(Screen.width*0.58f,Screen.height*0.571f,Screen.width*0.13f,Screen.height*0.041f),"",main_menu_skin.customStyles[12]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.518f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[20]);
				}
				if(check_rand.barca_int ==6)
				{
					GUI.Button(new Rect(Screen.width*0.3f,Screen.height*0.749f,Screen.width*0.13f,Screen.height*0.041f),"",main_menu_skin.customStyles[12]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.69f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[20]);
				}
				if(check_rand.barca_int ==8)
				{
					GUI.Button(new Rect(Screen.width*0.58f,Screen.height*0.749f,Screen.width*0.13f,Screen.height*0.041f),"",main_menu_skin.customStyles[12]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.69f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[20]);
				}

			}
			// Team 2: same slot positions, with name style 13 and crest style 21.
			if(check_rand.madrid_replace2_bool ==true)
			{
				if(check_rand.madrid_int ==1)
				{
					GUI.Button(new Rect(Screen.width*0.3f,Screen.height*0.219f,Screen.width*0.13f,Screen.height*0.041f),"",main_menu_skin.customStyles[13]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.158f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[21]);
				}
				if(check_rand.madrid_int ==2)
				{
					GUI.Button(new Rect(Screen.width*0.58f,Screen.height*0.219f,Screen.width*0.13f,Screen.height*0.041f),"",main_menu_skin.customStyles[13]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.158f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[21]);
				}
				if(check_rand.madrid_int ==3)
				{
					GUI.Button(new Rect(Screen.width*0.3f,Screen.height*0.4f,Screen.width*0.13f,Screen.height*0.041f),"",main_menu_skin.customStyles[13]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.338f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[21]);
				}
				if(check_rand.madrid_int ==4)
				{
					GUI.Button(new Rect(Screen.width*0.58f,Screen.height*0.4f,Screen.width*0.13f,Screen.height*0.041f),"",main_menu_skin.customStyles[13]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.338f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[21]);
				}
				if(check_rand.madrid_int ==5)
				{
					GUI.Button(new Rect(Screen.width*0.3f,Screen.height*0.571f,Screen.width*0.13f,Screen.height*0.041f),"",main_menu_skin.customStyles[13]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.518f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[21]);
				}
				if(check_rand.madrid_int ==7)
				{
					GUI.Button(new Rect(Screen.width*0.58f,Screen.height*0.571f,Screen.width*0.13f,Screen.height*0.041f),"",main_menu_skin.customStyles[13]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.518f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[21]);
				}
				if(check_rand.madrid_int ==6)
				{
					GUI.Button(new Rect(Screen.width*0.3f,Screen.height*0.749f,Screen.width*0.13f,Screen.height*0.041f),"",main_menu_skin.customStyles[13]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.69f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[21]);
				}
				if(check_rand.madrid_int ==8)
				{
					GUI.Button(new Rect(Screen.width*0.58f,Screen.height*0.749f,Screen.width*0.13f,Screen.height*0.041f),"",main_menu_skin.customStyles[13]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.69f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[21]);
				}
				
			}
			// Team 3 has a wider name rect (0.18 of the width) shifted left to fit, with styles 14
			// and 22.
			if(check_rand.manchester_replace3_bool ==true)
			{
				if(check_rand.manchester_int ==1)
				{
					GUI.Button(new Rect(Screen.width*0.274f,Screen.height*0.219f,Screen.width*0.18f,Screen.height*0.041f),"",main_menu_skin.customStyles[14]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.158f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[22]);
				}
				if(check_rand.manchester_int ==2)
				{
					GUI.Button(new Rect(Screen.width*0.56f,Screen.height*0.219f,Screen.width*0.18f,Screen.height*0.041f),"",main_menu_skin.customStyles[14]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.158f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[22]);
				}
				if(check_rand.manchester_int ==3)
				{
					GUI.Button(new Rect(Screen.width*0.274f,Screen.height*0.4f,Screen.width*0.18f,Screen.height*0.041f),"",main_menu_skin.customStyles[14]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.338f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[22]);
				}
				if(check_rand.manchester_int ==4)
				{
					GUI.Button(new Rect(Screen.width*0.56f,Screen.height*0.4f,Screen.width*0.18f,Screen.height*0.041f),"",main_menu_skin.customStyles[14]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.338f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[22]);
				}
				if(check_rand.manchester_int ==5)
				{
					GUI.Button(new Rect(Screen.width*0.274f,Screen.height*0.571f,Screen.width*0.18f,Screen.height*0.041f),"",main_menu_skin.customStyles[14]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.518f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[22]);
				}
				if(check_rand.manchester_int ==7)
				{
					GUI.Button(new Rect(Screen.width*0.56f,Screen.height*0.571f,Screen.width*0.18f,Screen.height*0.041f),"",main_menu_skin.customStyles[14]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.518f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[22]);
				}
				if(check_rand.manchester_int ==6)
				{
					GUI.Button(new Rect(Screen.width*0.274f,Screen.height*0.749f,Screen.width*0.18f,Screen.height*0.041f),"",main_menu_skin.customStyles[14]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.69f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[22]);
				}
				if(check_rand.manchester_int ==8)
				{
					GUI.Button(new Rect(Screen.width*0.56f,Screen.height*0.749f,Screen.width*0.18f,Screen.height*0.041f),"",main_menu_skin.customStyles[14]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.69f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[22]);
				}
				
			}
			// Team 4 has name width 0.19, with styles 15 and 23.
			if(check_rand.west_london_replace4_bool ==true)
			{
				if(check_rand.west_london_int ==1)
				{
					GUI.Button(new Rect(Screen.width*0.263f,Screen.height*0.219f,Screen.width*0.19f,Screen.height*0.041f),"",main_menu_skin.customStyles[15]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.158f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[23]);
				}
				if(check_rand.west_london_int ==2)
				{
					GUI.Button(new Rect(Screen.width*0.558f,Screen.height*0.219f,Screen.width*0.19f,Screen.height*0.041f),"",main_menu_skin.customStyles[15]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.158f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[23]);
				}
				if(check_rand.west_london_int ==3)
				{
					GUI.Button(new Rect(Screen.width*0.263f,Screen.height*0.4f,Screen.width*0.19f,Screen.height*0.041f),"",main_menu_skin.customStyles[15]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.338f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[23]);
				}
				if(check_rand.west_london_int ==4)
				{
					GUI.Button(new Rect(Screen.width*0.558f,Screen.height*0.4f,Screen.width*0.19f,Screen.height*0.041f),"",main_menu_skin.customStyles[15]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.338f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[23]);
				}
				if(check_rand.west_london_int ==5)
				{
					GUI.Button(new Rect(Screen.width*0.263f,Screen.height*0.571f,Screen.width*0.19f,Screen.height*0.041f),"",main_menu_skin.customStyles[15]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.518f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[23]);
				}
				if(check_rand.west_london_int ==7)
				{
					GUI.Button(new Rect(Screen.width*0.558f,Screen.height*0.571f,Screen.width*0.19f,Screen.height*0.041f),"",main_menu_skin.customStyles[15]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.518f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[23]);
				}
				if(check_rand.west_london_int ==6)
				{
					GUI.Button(new Rect(Screen.width*0.263f,Screen.height*0.749f,Screen.width*0.19f,Screen.height*0.041f),"",main_menu_skin.customStyles[15]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.69f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[23]);
				}
				if(check_rand.west_london_int ==8)
				{
					GUI.Button(new Rect(Screen.width*0.558f,Screen.height*0.749f,Screen.width*0.19f,Screen.height*0.041f),"",main_menu_skin.customStyles[15]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.69f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[23]);
				}
				
			}
			// Team 5 uses name style 16 and crest style 24.
			if(check_rand.milan_replace5_bool ==true)
			{
				if(check_rand.milan_int ==1)
				{
					GUI.Button(new Rect(Screen.width*0.295f,Screen.height*0.219f,Screen.width*0.14f,Screen.height*0.041f),"",main_menu_skin.customStyles[16]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.158f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[24]);
				}
				if(check_rand.milan_int ==2)
				{
					GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.219f,Screen.width*0.14f,Screen.height*0.041f),"",main_menu_skin.customStyles[16]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.158f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[24]);
				}
				if(check_rand.milan_int ==3)
				{
					GUI.Button(new Rect(Screen.width*0.295f,Screen.height*0.4f,Screen.width*0.14f,Screen.height*0.041f),"",main_menu_skin.customStyles[16]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.338f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[24]);
				}
				if(check_rand.milan_int ==4)
				{
					GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.4f,Screen.width*0.14f,Screen.height*0.041f),"",main_menu_skin.customStyles[16]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.338f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[24]);
				}
				if(check_rand.milan_int ==5)
				{
					GUI.Button(new Rect(Screen.width*0.295f,Screen.height*0.571f,Screen.width*0.14f,Screen.height*0.041f),"",main_menu_skin.customStyles[16]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.518f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[24]);
				}
				if(check_rand.milan_int ==7)
				{
					GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.571f,Screen.width*0.14f,Screen.height*0.041f),"",main_menu_skin.customStyles[16]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.518f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[24]);
				}
				if(check_rand.milan_int ==6)
				{
					GUI.Button(new Rect(Screen.width*0.295f,Screen.height*0.749f,Screen.width*0.14f,Screen.height*0.041f),"",main_menu_skin.customStyles[16]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.69f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[24]);
				}
				if(check_rand.milan_int ==8)
				{
					GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.749f,Screen.width*0.14f,Screen.height*0.041f),"",main_menu_skin.customStyles[16]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.69f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[24]);
				}
			
			}
			// Team 6 uses name style 17 and crest style 25, with name width 0.15.
			if(check_rand.munich_replace6_bool ==true)
			{
				if(check_rand.munich_int ==1)
				{
					GUI.Button(new Rect(Screen.width*0.295f,Screen.height*0.219f,Screen.width*0.15f,Screen.height*0.041f),"",main_menu_skin.customStyles[17]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.158f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[25]);
				}
				if(check_rand.munich_int ==2)
				{
					GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.219f,Screen.width*0.15f,Screen.height*0.041f),"",main_menu_skin.customStyles[17]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.158f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[25]);
				}
				if(check_rand.munich_int ==3)
				{
					GUI.Button(new Rect(Screen.width*0.295f,Screen.height*0.4f,Screen.width*0.15f,Screen.height*0.041f),"",main_menu_skin.customStyles[17]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.338f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[25]);
				}
				if(check_rand.munich_int ==4)
				{
					GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.4f,Screen.width*0.15f,Screen.height*0.041f),"",main_menu_skin.customStyles[17]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.338f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[25]);
				}
				if(check_rand.munich_int ==5)
				{
					GUI.Button(new Rect(Screen.width*0.295f,Screen.height*0.571f,Screen.width*0.15f,Screen.height*0.041f),"",main_menu_skin.customStyles[17]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.518f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[25]);
				}
				if(check_rand.munich_int ==7)
				{
					GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.571f,Screen.width*0.15f,Screen.height*0.041f),"",main_menu_skin.customStyles[17]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.518f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[25]);
				}
				if(check_rand.munich_int ==6)
				{
					GUI.Button(new Rect(Screen.width*0.295f,Screen.height*0.749f,Screen.width*0.15f,Screen.height*0.041f),"",main_menu_skin.customStyles[17]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.69f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[25]);
				}
				if(check_rand.munich_int ==8)
				{
					GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.749f,Screen.width*0.15f,Screen.height*0.041f),"",main_menu_skin.customStyles[17]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.69f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[25]);
				}
				
			}
			// Team 7 uses name style 18 and crest style 26.
			if(check_rand.paris_replace7_bool ==true)
			{
				if(check_rand.paris_int ==1)
				{
					GUI.Button(new Rect(Screen.width*0.295f,Screen.height*0.219f,Screen.width*0.14f,Screen.height*0.041f),"",main_menu_skin.customStyles[18]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.158f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[26]);
				}
				if(check_rand.paris_int ==2)
				{
					GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.219f,Screen.width*0.14f,Screen.height*0.041f),"",main_menu_skin.customStyles[18]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.158f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[26]);
				}
				if(check_rand.paris_int ==3)
				{
					GUI.Button(new Rect(Screen.width*0.295f,Screen.height*0.4f,Screen.width*0.14f,Screen.height*0.041f),"",main_menu_skin.customStyles[18]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.338f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[26]);
				}
				if(check_rand.paris_int ==4)
				{
					GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.4f,Screen.width*0.14f,Screen.height*0.041f),"",main_menu_skin.customStyles[18]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.338f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[26]);
				}
				if(check_rand.paris_int ==5)
				{
					GUI.Button(new Rect(Screen.width*0.295f,Screen.height*0.571f,Screen.width*0.14f,Screen.height*0.041f),"",main_menu_skin.customStyles[18]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.518f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[26]);
				}
				if(check_rand.paris_int ==7)
				{
					GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.571f,Screen.width*0.14f,Screen.height*0.041f),"",main_menu_skin.customStyles[18]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.518f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[26]);
				}
				if(check_rand.paris_int ==6)
				{
					GUI.Button(new Rect(Screen.width*0.295f,Screen.height*0.749f,Screen.width*0.14f,Screen.height*0.041f),"",main_menu_skin.customStyles[18]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.69f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[26]);
				}
				if(check_rand.paris_int ==8)
				{
					GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.749f,Screen.width*0.14f,Screen.height*0.041f),"",main_menu_skin.customStyles[18]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.69f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[26]);
				}
				
			}
			// Team 8 has name width 0.165, with styles 19 and 27.
			if(check_rand.los_replace8_bool ==true)
			{
				if(check_rand.los_angels_int ==1)
				{
					GUI.Button(new Rect(Screen.width*0.27f,Screen.height*0.219f,Screen.width*0.165f,Screen.height*0.041f),"",main_menu_skin.customStyles[19]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.158f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[27]);
				}
				if(check_rand.los_angels_int ==2)
				{
					GUI.Button(new Rect(Screen.width*0.568f,Screen.height*0.219f,Screen.width*0.165f,Screen.height*0.041f),"",main_menu_skin.customStyles[19]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.158f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[27]);
				}
				if(check_rand.los_angels_int ==3)
				{
					GUI.Button(new Rect(Screen.width*0.27f,Screen.height*0.4f,Screen.width*0.165f,Screen.height*0.041f),"",main_menu_skin.customStyles[19]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.338f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[27]);
				}
				if(check_rand.los_angels_int ==4)
				{
					GUI.Button(new Rect(Screen.width*0.568f,Screen.height*0.4f,Screen.width*0.165f,Screen.height*0.041f),"",main_menu_skin.customStyles[19]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.338f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[27]);
				}
				if(check_rand.los_angels_int ==5)
				{
					GUI.Button(new Rect(Screen.width*0.27f,Screen.height*0.571f,Screen.width*0.165f,Screen.height*0.041f),"",main_menu_skin.customStyles[19]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.518f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[27]);
				}
				if(check_rand.los_angels_int ==7)
				{
					GUI.Button(new Rect(Screen.width*0.568f,Screen.height*0.571f,Screen.width*0.165f,Screen.height*0.041f),"",main_menu_skin.customStyles[19]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.518f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[27]);
				}
				if(check_rand.los_angels_int ==6)
				{
					GUI.Button(new Rect(Screen.width*0.27f,Screen.height*0.749f,Screen.width*0.165f,Screen.height*0.041f),"",main_menu_skin.customStyles[19]);
					GUI.Button(new Rect(Screen.width*0.17f,Screen.height*0.69f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[27]);
				}
				if(check_rand.los_angels_int ==8)
				{
					GUI.Button(new Rect(Screen.width*0.568f,Screen.height*0.749f,Screen.width*0.165f,Screen.height*0.041f),"",main_menu_skin.customStyles[19]);
					GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.69f,Screen.width*0.075f,Screen.height*0.15f),"",main_menu_skin.customStyles[27]);
				}
				
			}

			// Draw-screen next button: opens the match-length screen and clears
			// check_rand.draw_bool and select_oop_for_career_bool, so the draw is not drawn again
			// over the length screen.
			if(GUI.Button(new Rect(Screen.width*0.86f,Screen.height*0.88f,Screen.width*0.1f,Screen.height*0.1f),"",main_menu_skin.customStyles[10]))
			{
				friendly_mode_bool = false;
				this.GetComponent<AudioSource> ().PlayOneShot (click);
				check_mode_bool = false;
				Career_mode_bool = false;
				half_mints_bool = true;
				select_oop_for_career_bool = false;
				check_rand.draw_bool=false;
			}
		}

		// Match-length screen. Both the career path, through the draw, and the friendly path,
		// through the opponent step, end here with the same play button.
		if((Career_mode_bool==false)&&(friendly_mode_bool==false)&&(check_mode_bool==false)&&(half_mints_bool==true))
		{
			if(GUI.Button(new Rect(Screen.width*0.83f,Screen.height*0.88f,Screen.width*0.12f,Screen.height*0.1f),"",main_menu_skin.customStyles[1]))
			{
				this.GetComponent<AudioSource> ().PlayOneShot (click);
				// Loads the match scene by build index 9; the chosen length reaches it only
				// through the half_minute pref.
				SceneManager.LoadScene(9);
			}
		
			// Header image (style 29) drawn as a button with its click ignored.
			GUI.Button(new Rect(Screen.width*0.39f,Screen.height*0.026f,Screen.width*0.2f,Screen.height*0.08f),"",main_menu_skin.customStyles[29]);

			GUI.Button(new Rect(Screen.width*0.4f,Screen.height*0.33f,Screen.width*0.2f,Screen.height*0.3f),"",main_menu_skin.customStyles[36]);
			// The value is drawn as a number followed by " : 00". For 1 to 4, an extra "0" label
			// just to its left pads it, so 3 reads 03 : 00 and 10 reads 10 : 00. The large rect
			// sizes only leave room for the text; the position is what matters.
			GUI.Label(new Rect(Screen.width*0.46f,Screen.height*0.44f,Screen.width*10,Screen.height*10),(PlayerPrefs.GetInt("half_minute")).ToString(),main_menu_skin.customStyles[0]);
			if(PlayerPrefs.GetInt("half_minute")<=4){
				GUI.Label(new Rect(Screen.width*0.44f,Screen.height*0.44f,Screen.width*10,Screen.height*10),"0",main_menu_skin.customStyles[0]);
			}

			GUI.Label(new Rect(Screen.width*0.49f,Screen.height*0.44f,Screen.width*10,Screen.height*10)," : 00",main_menu_skin.customStyles[0]);
			// Right arrow steps 1, 2, 3, 4 and then jumps from 4 to 10; at 10 it writes 10 again,
			// so the only lengths offered are 1, 2, 3, 4 and 10.
			if(GUI.Button(new Rect(Screen.width*0.8f,Screen.height*0.43f,Screen.width*0.1f,Screen.height*0.1f),"",main_menu_skin.customStyles[6]))
			{
				this.GetComponent<AudioSource> ().PlayOneShot (click);

				if(PlayerPrefs.GetInt("half_minute")<4)
				{
					half_minutes=PlayerPrefs.GetInt("half_minute")+1;
					PlayerPrefs.SetInt("half_minute",half_minutes);
				}
				else
				{
					// Reached for 4 and for 10, so both lead to 10.
					PlayerPrefs.SetInt("half_minute",10);
				}

			}
			// Left arrow is the reverse: 2 to 4 step down by one, 10 drops to 4, and 1 stays. Both
			// checks cannot fire on one click, because a decrement leaves at most 3, never 10.
			if(GUI.Button(new Rect(Screen.width*0.12f,Screen.height*0.43f,Screen.width*0.1f,Screen.height*0.1f),"",main_menu_skin.customStyles[7]))
			{
				this.GetComponent<AudioSource> ().PlayOneShot (click);

				if(((PlayerPrefs.GetInt("half_minute")<=4)&&(PlayerPrefs.GetInt("half_minute")>1)))
				{
					half_minutes=PlayerPrefs.GetInt("half_minute")-1;
					PlayerPrefs.SetInt("half_minute",half_minutes);
				}
				if(PlayerPrefs.GetInt("half_minute")==10)
				{
					PlayerPrefs.SetInt("half_minute",4);
				}
				
			}
		}
		// Runs on every OnGUI call, not only on a click. It keeps the ply_team pref name in step
		// with ply_team_select and puts that team into check_rand in slot 8, which the draw screen
		// places at the bottom-right.
		switch(ply_team_select)
		{
		case 1:
			// Readers of the ply_team and OOP_team prefs get exactly these strings, spelling
			// included.
			PlayerPrefs.SetString("ply_team","Barca Demons");
			check_rand.barca_replace1_bool =true;
			check_rand.barca_int=8;
			break;
		case 2:
			PlayerPrefs.SetString("ply_team","Madrid Angles");
			check_rand.madrid_replace2_bool =true;
			check_rand.madrid_int=8;
			break;
		case 3:
			PlayerPrefs.SetString("ply_team","Manchester Devils");
			check_rand.manchester_replace3_bool =true;
			check_rand.manchester_int=8;
			break;
		case 4:
			PlayerPrefs.SetString("ply_team","West London Blues");
			check_rand.west_london_replace4_bool =true;
			check_rand.west_london_int=8;
			break;
		case 5:
			PlayerPrefs.SetString("ply_team","Milan Galaxy");
			check_rand.milan_replace5_bool =true;
			check_rand.milan_int=8;
			break;
		case 6:
			PlayerPrefs.SetString("ply_team","Munich Knights");
			check_rand.munich_replace6_bool =true;
			check_rand.munich_int=8;
			break;
		case 7:
			PlayerPrefs.SetString("ply_team","Paris Giants");
			check_rand.paris_replace7_bool =true;
			check_rand.paris_int=8;
			break;
		case 8:
			PlayerPrefs.SetString("ply_team","Los Angles Tigers");
			check_rand.los_replace8_bool =true;
			check_rand.los_angels_int=8;
			break;

		}
		// Friendly screens. The opponent step draws its own crest and arrows. The player step
		// relies on the crest drawn further up and adds arrows here, and both sets of arrows skip
		// the other side's index.
		if((check_mode_bool==false)&(friendly_mode_bool==true)&&(half_mints_bool==false)&&(Career_mode_bool==false))
		{
			if(OOP_next ==true)
			{
				// Opponent crest uses style OOP_team_select + 19, under the opponent header (style
				// 8).
				GUI.Button (new Rect (Screen.width * 0.41f, Screen.height * 0.288f, Screen.width * 0.215f, Screen.height * 0.38f), "", main_menu_skin.customStyles [OOP_team_select+19]);
				GUI.Button (new Rect (Screen.width * 0.37f, Screen.height * 0.057f, Screen.width * 0.27f, Screen.height * 0.04f), "", main_menu_skin.customStyles[8]);
				if(GUI.Button(new Rect(Screen.width*0.8f,Screen.height*0.43f,Screen.width*0.1f,Screen.height*0.1f),"",main_menu_skin.customStyles[6]))
				{
					this.GetComponent<AudioSource>().Play(100);

					this.GetComponent<AudioSource> ().PlayOneShot (click);

					// Right arrow on the opponent jumps over the player's team: opponent 3 with
					// player 4 goes to 5. If the player holds 8 and the opponent is 7, it stays at
					// 7. At 8, nothing changes.
					if (OOP_team_select < 8)
					{
						if((OOP_team_select+1)==ply_team_select)
						{
							if(ply_team_select==8)
							{
								OOP_team_select=7;
							}else
							{
								OOP_team_select=OOP_team_select+2;
							}


						}else
						{
							OOP_team_select++;
						}

					}
				}
				if(GUI.Button(new Rect(Screen.width*0.12f,Screen.height*0.43f,Screen.width*0.1f,Screen.height*0.1f),"",main_menu_skin.customStyles[7]))
				{
					this.GetComponent<AudioSource> ().PlayOneShot (click);


					// Left arrow mirrors it: opponent 5 with player 4 goes to 3, and opponent 2
					// with player 1 stays at 2. At 1, nothing changes.
					if (OOP_team_select > 1)
					{
						if((OOP_team_select-1)==ply_team_select)
						{
							if(ply_team_select==1)
							{
								OOP_team_select=2;

							}else
							{
								OOP_team_select=OOP_team_select-2;
							}


						}else{
							OOP_team_select--;
						}

					}
				}
			}

			// Writes the opponent name to prefs on every call while friendly mode is active,
			// whichever step is showing.
			switch(OOP_team_select)
			{
			case 1:
				PlayerPrefs.SetString("OOP_team","Barca Demons");
				break;
			case 2:
				PlayerPrefs.SetString("OOP_team","Madrid Angles");
				break;
			case 3:
				PlayerPrefs.SetString("OOP_team","Manchester Devils");
				break;
			case 4:
				PlayerPrefs.SetString("OOP_team","West London Blues");
				break;
			case 5:
				PlayerPrefs.SetString("OOP_team","Milan Galaxy");
				break;
			case 6:
				PlayerPrefs.SetString("OOP_team","Munich Knights");
				break;
			case 7:
				PlayerPrefs.SetString("OOP_team","Paris Giants");
				break;
			case 8:
				PlayerPrefs.SetString("OOP_team","Los Angles Tigers");
				break;
				
			}
			if(friendly_next == true)
			{
				if(GUI.Button(new Rect(Screen.width*0.8f,Screen.height*0.43f,Screen.width*0.1f,Screen.height*0.1f),"",main_menu_skin.customStyles[6]))
				{
					this.GetComponent<AudioSource> ().PlayOneShot (click);

					// Player right arrow, jumping over the opponent: player 3 with opponent 4
					// becomes 5, and player 7 with opponent 8 stays at 7.
					if (ply_team_select < 8 )
					{
						if((ply_team_select+1)==OOP_team_select)
						{
							if((ply_team_select+1)==8)
							{
								ply_team_select=7;
							}else
							{
								ply_team_select=ply_team_select+2;
							}


						}else{
							ply_team_select++;
						}

					}
				}
				if(GUI.Button(new Rect(Screen.width*0.12f,Screen.height*0.43f,Screen.width*0.1f,Screen.height*0.1f),"",main_menu_skin.customStyles[7]))
				{
					this.GetComponent<AudioSource> ().PlayOneShot (click);


					// Player left arrow: player 5 with opponent 4 becomes 3, and player 2 with
					// opponent 1 stays at 2.
					if (ply_team_select > 1)
					{
						if((ply_team_select-1)==OOP_team_select)
						{
							if(OOP_team_select==1)
							{
								ply_team_select=2;
							}else
							{
								ply_team_select=ply_team_select-2;
							}
							
						}else{
							ply_team_select--;

						}
					}
				}

			}


			// First next button, at x 0.86, moves from the player step to the opponent step. The
			// && means it is drawn only on the player step.
			if((friendly_next == true)&&(GUI.Button(new Rect(Screen.width*0.86f,Screen.height*0.88f,Screen.width*0.1f,Screen.height*0.1f),"",main_menu_skin.customStyles[10])))
			{
				this.GetComponent<AudioSource> ().PlayOneShot (click);

				check_mode_bool = false;
				Career_mode_bool = false;

				OOP_next = true;
				friendly_next =false;
			}
			// Second next button, at x 0.88, ends friendly setup and opens the match-length screen
			// with both teams already in prefs.
			if((OOP_next == true)&&(GUI.Button(new Rect(Screen.width*0.88f,Screen.height*0.88f,Screen.width*0.1f,Screen.height*0.1f),"",main_menu_skin.customStyles[10])))
			{
				this.GetComponent<AudioSource> ().PlayOneShot (click);


				friendly_mode_bool = false;
				check_mode_bool = false;
				Career_mode_bool = false;
				half_mints_bool = true;
				OOP_next = false;
				
			}
		}
	}

		/// <summary>
		/// Loads the scene at build index 0 through Application.LoadLevel; nothing in this class
		/// calls it.
		/// </summary>
		public void BackToFlicks()
		{
		Application.LoadLevel(0);
	


	}
}
