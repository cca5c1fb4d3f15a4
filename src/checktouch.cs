/*
 * Draws the shah flag and the first touch position as on-screen labels on every GUI pass, and on
 * Android checks each frame's touches for one that begins over the shah1 texture, clearing the
 * flag when found.
 */
using UnityEngine;

public class checktouch : MonoBehaviour
{
	private Rect rec;

	private bool shah;

	public GUITexture shah1;

	private void Start()
	{
		this.shah = false;
		this.rec = new Rect((float)Screen.width * 0.3f, (float)Screen.height * 0.24f, (float)Screen.width * 0.2f, (float)Screen.height * 0.2f);
	}

	private void Update()
	{
	}

	private void OnGUI()
	{
		GUI.Label(new Rect((float)Screen.width * 0.43f, (float)Screen.height * 0.14f, (float)(Screen.width * 10), (float)(Screen.height * 10)), this.shah.ToString());
		if (Input.touchCount > 0)
		{
			// GetTouch(0) is only read after touchCount confirms at least one touch exists.
			GUI.Label(new Rect((float)Screen.width * 0.43f, (float)Screen.height * 0.24f, (float)(Screen.width * 10), (float)(Screen.height * 10)), string.Concat(Input.GetTouch(0).position));
		}
		if (Application.platform == RuntimePlatform.Android)
		{
			Touch[] touches = Input.touches;
			int i = 0;
			while (i < (int)touches.Length)
			{
				Touch touch = touches[i];
				// Only a touch in its Began phase that lands on shah1 counts; the loop stops at
				// the first such touch.
				if (touch.phase != TouchPhase.Began || !this.shah1.HitTest(touch.position))
				{
					i++;
				}
				else
				{
					this.shah = false;
					break;
				}
			}
		}
	}
}
