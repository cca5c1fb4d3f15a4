using UnityEngine;

/// <summary>
/// Holds the two shop objects assigned in the Inspector.
/// </summary>
public class ShopManager : MonoBehaviour {

	public GameObject ShopMan;
	public GameObject Extended;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
       
    public void Coins()
    {
        
    }

}
