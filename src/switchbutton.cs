/*
 * Lets a touch on switch_ply switch play to manual: it sets Sphere.manual_bool and
 * new_check_switch.switch_button_bool and clears check0_bool through check9_bool.
 */
using UnityEngine;
public class switchbutton : MonoBehaviour {
	int tapCount; 
	
	public GUITexture switch_ply;
	Touch touch; 
	bool switch_once_bool;
	void Start () {
		switch_once_bool = true;
	}
	
	// Update is called once per frame
	void Update () {
		tapCount = Input.touchCount;
		for (int i = 0; i < tapCount; i++) {
			touch = Input.GetTouch (i);
			if (switch_ply.HitTest (touch.position)) {
				// switch_once_bool makes a held touch act only once; only a touch outside the
				// texture rearms it, so lifting every finger leaves it false.
				if (switch_once_bool) {
					Sphere.manual_bool=true;
					new_check_switch.switch_button_bool=true;
					new_check_switch.check0_bool=false;
					new_check_switch.check1_bool=false;
					new_check_switch.check2_bool=false;
					new_check_switch.check3_bool=false;
					new_check_switch.check4_bool=false;
					new_check_switch.check5_bool=false;
					new_check_switch.check6_bool=false;
					new_check_switch.check7_bool=false;
					new_check_switch.check8_bool=false;
					new_check_switch.check9_bool=false;
					switch_once_bool = false;
				}
			} 
			
			else {
				switch_once_bool = true;
			}
		}
	}
}
