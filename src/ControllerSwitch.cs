/*
 * Swaps the Animator's controller between two assigned controller assets when asked, and also runs
 * in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ControllerSwitch : MonoBehaviour {

	public RuntimeAnimatorController anim1;
    public RuntimeAnimatorController anim2;
	// Use this for initialization
	void Start () 
	{
		Animator anim = gameObject.GetComponent<Animator>();
	}
	public void SetTargetControllerIndex(int iIndex)
	{
		// Only indices 1 and 2 are handled; any other value leaves the current controller in
		// place.
		if (iIndex == 1)
		{
			this.gameObject.GetComponent<Animator>().runtimeAnimatorController = anim1;
		}
		else if(iIndex == 2)
		{
			this.gameObject.GetComponent<Animator>().runtimeAnimatorController = anim2 ;
		}
	}
	// Update is called once per frame
	void Update ()
	{
	}
}
