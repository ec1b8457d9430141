/*
 * Awards experience and shows a floating money label. ShowDamageOnHud scales a random number by
 * damage and adds the result to the Experience Points world variable. It then posts the text on
 * the HUDText object that Start finds by name.
 */
#pragma warning disable 618
using System;
using UnityEngine;
using DarkTonic.CoreGameKit;

public class hudTextHelper : MonoBehaviour
{
	GameObject hudTextObj ;
	//#####################################################################################
	//#####################################################################################

	
	// Use this for initialization
	void Start ()
	{
		hudTextObj=GameObject.Find("hudTextObj");
	}
	
	
	public void ShowDamageOnHud(float damage)
	{
		// The int overload of Random.Range excludes its upper bound, so the factor is 17 to 229;
		// with damage 2 the result is 34 to 458.
		float experience=UnityEngine.Random.Range(17,230)*damage;
		WorldVariableTracker.GetWorldVariable ("Experience Points").SetIntValueIfAllowed (WorldVariableTracker.GetWorldVariable ("Experience Points").CurrentIntValue + Mathf.RoundToInt(experience));
		// The label shows the unrounded float, so 17 times 2.5 prints 42.5 while 42 is stored.
		hudTextObj.GetComponent<HUDText>().Add ("+" + experience + " $",new Color(0.2f,1,0,1),1);
	}
}
