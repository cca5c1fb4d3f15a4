/*
 * Sets the first material's main texture from textures, indexed by the "MatchesWon" preference
 * read in Awake; for example, 2 matches won selects textures[2].
 */
using UnityEngine;
using UnityEngine.UI;

public class ShirtsColor : MonoBehaviour
{
	public Texture[] textures;
	public Material[] myMaterial;
	public Renderer rend;
	int index;
	int count;
	string name;
	public float changeInterval = 0.33f;
	void Awake()
	{
		count = PlayerPrefs.GetInt("MatchesWon");
		name = PlayerPrefs.GetString("Countryn");

	}
	void Start()
    {
        rend = GetComponent<Renderer>();
		myMaterial [0].mainTexture = textures[count];


	}
	void Update() {
		if(textures.Length == 0)
		{
			return;
		}
		var index = Mathf.FloorToInt(Time.time / changeInterval);
	

		
		
		}

}
