/*
 * Runs a two-half match clock sized by the half_minute preference, turning real seconds in timer
 * into a rounded display value in the static calc_time. When timer passes half_minutes with no
 * goal pending in InGameState_Script, half_time_bool1 is raised and false_it starts the second
 * half, which runs to twice that limit and then sets finish_game. While a goal is pending past a
 * limit, calc_time keeps advancing instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class timeee : MonoBehaviour {
	float timer;
	public static float calc_time;
	public static bool half_time_bool1;
	float real_timer;
	int minutes;
	int minute;
	bool once_bool;
	bool once2_bool;
	bool first_half; 
	bool second_half;
	int half_minutes;
	int second_half_minutes;
	float division_val;
	public GameObject dress_room;
	public static bool finish_game;
	// Use this for initialization
	void Start () {
		finish_game = false;
		second_half_minutes = 0;
		first_half = true;
		second_half = false;
		once_bool = true;
		once2_bool = true;
		half_time_bool1 = false;
	    dress_room.SetActive(false);

		// Each setting pairs a half length in real seconds with a divisor that scales it to about
		// 45 display units, e.g. 60 / 1.33 ≈ 45.11 and 180 / 4 = 45; other values leave both at
		// zero.
		if(PlayerPrefs.GetInt("half_minute")==1){
			division_val = 1.33f;
			//60
			half_minutes = 60;
		}

		if(PlayerPrefs.GetInt("half_minute")==2){
			//120
			division_val = 2.66f;
			half_minutes = 120;
		}

		if(PlayerPrefs.GetInt("half_minute")==3){
			//180
			half_minutes = 180;
			division_val = 4f;
		}

		if(PlayerPrefs.GetInt("half_minute")==4){
			//240
			print ("444444  minute half");
			half_minutes = 240;
			division_val = 5.33f;
		}

		if(PlayerPrefs.GetInt("half_minute")==10){
			//600
			half_minutes = 600;
			division_val = 13.32f;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (first_half) {
			
			timer += Time.deltaTime;
			real_timer = timer;
	      
			if (timer < half_minutes) {
				calc_time = (float)(real_timer / division_val);

				// Rounds to two decimals, e.g. 45.1127 becomes 45.11.
				calc_time = Mathf.Round (calc_time * 100f) / 100f;
	        }

     else {


				if( InGameState_Script.goal_score_bool){
					calc_time = (float)(real_timer / division_val);
					
					calc_time = Mathf.Round (calc_time * 100f) / 100f;
				}

				if(!InGameState_Script.goal_score_bool){
					half_time_bool1=true;
					Invoke("false_it",0f);
				}
			}
		}

		if (second_half) {
			
			timer += Time.deltaTime;
			real_timer = timer;
			
			if (timer < second_half_minutes) {
				calc_time = (float)(real_timer / division_val);
				
				calc_time = Mathf.Round (calc_time * 100f) / 100f;

			}
			else {

				if( !InGameState_Script.goal_score_bool){
					finish_game = true;
				}

				if( InGameState_Script.goal_score_bool){
					calc_time = (float)(real_timer /division_val) ;
					
					calc_time = Mathf.Round (calc_time * 100f) / 100f;
				}

			}
		}
	}

	void false_it(){
		first_half = false;
		second_half = true;
		dress_room.SetActive(false);
		// Drops any overshoot so the second half counts on from exactly the half limit, e.g. from
		// 60 up to 120.
		timer = half_minutes;
		second_half_minutes = half_minutes * 2;
	}

	void OnGUI(){
	}
}
