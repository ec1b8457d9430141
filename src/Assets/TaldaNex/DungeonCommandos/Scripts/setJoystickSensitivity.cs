/*
 * Keeps touch look sensitivity and a slider in step with the rotation PlayerPrefs key. Start
 * applies the saved value to both look axes and the slider, or 0.3 when no value is saved.
 * changeRotationValue copies the slider value back to both axes and to storage.
 */
#pragma warning disable 618
using UnityEngine;
using DarkTonic.CoreGameKit;

public class setJoystickSensitivity : MonoBehaviour
{
	//#####################################################################################
	//#####################################################################################
	public vp_UITouchLook myTouchLook;


	// Use this for initialization
	void Start ()
	{
		if (PlayerPrefs.HasKey("rotation"))
		{
			myTouchLook.RotationSensitivity.x=PlayerPrefs.GetFloat("rotation");
			myTouchLook.RotationSensitivity.y=PlayerPrefs.GetFloat("rotation");
			GetComponent<UISlider>().value=PlayerPrefs.GetFloat("rotation");
		}
		else
		{
			myTouchLook.RotationSensitivity.x=0.3f;
			myTouchLook.RotationSensitivity.y=0.3f;
			// Saving the default means the key is found on later starts.
			PlayerPrefs.SetFloat("rotation",0.3f);
			GetComponent<UISlider>().value=PlayerPrefs.GetFloat("rotation");
		}
	}
	
	
	public void changeRotationValue()
	{
		myTouchLook.RotationSensitivity.x=GetComponent<UISlider>().value;
		myTouchLook.RotationSensitivity.y=GetComponent<UISlider>().value;
		PlayerPrefs.SetFloat("rotation",GetComponent<UISlider>().value);
	}
}
