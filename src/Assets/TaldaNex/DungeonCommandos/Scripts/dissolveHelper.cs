/*
 * Wraps a CustomDissolve component, with OnSpawned adding a lighting effect child. Dissolve runs
 * with a three-second duration and Undissolve with a zero duration.
 */
#pragma warning disable 618
using UnityEngine;
using UnityEngine .SceneManagement;
using DarkTonic.CoreGameKit;
using AnimationOrTween;

public class dissolveHelper : MonoBehaviour 
{
	public CustomDissolve myCustomDissolve;
	public GameObject lightingEffect;

	//#####################################################################################
	//#####################################################################################


	void OnSpawned() 
	{
		// Each call adds another copy under this object.
		Instantiate(lightingEffect,gameObject.transform);
	}
	public void Dissolve() 
	{
		myCustomDissolve.dissolveDuration=3;
		myCustomDissolve.Dissolve();
	}
	public void Undissolve() 
	{
		myCustomDissolve.dissolveDuration=0;
		myCustomDissolve.Undissolve();
	}
	
}
