/*
 * Drives the target's Animator through eight bool parameters, t1 to t8, of which SetAnimators
 * leaves exactly one true. Awake publishes the instance in the static tm so other scripts can call
 * SetAnimators. Start fetches the Animator and switches t8 on.
 */
using UnityEngine;

public class targetMovement : MonoBehaviour {

	public Animator anim;
    /// <summary>
    /// Holds whichever instance ran Awake last.
    /// </summary>
    public static targetMovement tm;


    void Awake()
    {
        tm = this;
    }

	// Use this for initialization
	void Start () {
		anim= GetComponent<Animator>();
		anim.SetBool ("t8",true);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Index 0 to 7 selects t1 to t8; for example, 3 sets only t4. Any other index leaves all eight
	/// bools as they were.
	/// </summary>
	public void SetAnimators(int name)
	{
		if(name==0)
		{

			
			anim.SetBool ("t1",true);
			anim.SetBool ("t2",false);
			anim.SetBool ("t3",false);
			anim.SetBool ("t4",false);
			anim.SetBool ("t5",false);
			anim.SetBool ("t6",false);
			anim.SetBool ("t7",false);
			anim.SetBool ("t8",false);
		}

		if(name==1)
		{

			anim.SetBool ("t1",false);
			anim.SetBool ("t2",true);
			anim.SetBool ("t3",false);
			anim.SetBool ("t4",false);
			anim.SetBool ("t5",false);
			anim.SetBool ("t6",false);
			anim.SetBool ("t7",false);
			anim.SetBool ("t8",false);
		}

		if(name==2)
		{

			anim.SetBool ("t1",false);
			anim.SetBool ("t2",false);
			anim.SetBool ("t3",true);
			anim.SetBool ("t4",false);
			anim.SetBool ("t5",false);
			anim.SetBool ("t6",false);
			anim.SetBool ("t7",false);
			anim.SetBool ("t8",false);
		}

		if(name==3)
		{

			anim.SetBool ("t1",false);
			anim.SetBool ("t2",false);
			anim.SetBool ("t3",false);
			anim.SetBool ("t4",true);
			anim.SetBool ("t5",false);
			anim.SetBool ("t6",false);
			anim.SetBool ("t7",false);
			anim.SetBool ("t8",false);
		}

		if(name==4)
		{

			
			anim.SetBool ("t1",false);
			anim.SetBool ("t2",false);
			anim.SetBool ("t3",false);
			anim.SetBool ("t4",false);
			anim.SetBool ("t5",true);
			anim.SetBool ("t6",false);
			anim.SetBool ("t7",false);
			anim.SetBool ("t8",false);

		}

		if(name==5)
		{

			anim.SetBool ("t1",false);
			anim.SetBool ("t2",false);
			anim.SetBool ("t3",false);
			anim.SetBool ("t4",false);
			anim.SetBool ("t5",false);
			anim.SetBool ("t6",true);
			anim.SetBool ("t7",false);
			anim.SetBool ("t8",false);
						
		}

		if(name==6)
		{

			anim.SetBool ("t1",false);
			anim.SetBool ("t2",false);
			anim.SetBool ("t3",false);
			anim.SetBool ("t4",false);
			anim.SetBool ("t5",false);
			anim.SetBool ("t6",false);
			anim.SetBool ("t7",true);
			anim.SetBool ("t8",false);
		}

		if(name==7)
		{

			anim.SetBool ("t1",false);
			anim.SetBool ("t2",false);
			anim.SetBool ("t3",false);
			anim.SetBool ("t4",false);
			anim.SetBool ("t5",false);
			anim.SetBool ("t6",false);
			anim.SetBool ("t7",false);
			anim.SetBool ("t8",true);
		}

        // The hit confirmation is cleared on every call, whatever the index, so
        // TargetShootController sees no confirmed hit until the flag is set again.
        TargetPractice.confirmationhit = false;
    }


}
