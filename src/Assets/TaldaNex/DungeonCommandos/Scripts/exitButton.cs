/*
 * A button that quits the application when clicked and hides itself at start on iOS.
 */
#pragma warning disable 618
using UnityEngine;

public class exitButton : MonoBehaviour 
{

	//#####################################################################################
	//#####################################################################################

	void Start () 
	{
		// Once deactivated in Start, the object never receives OnClick on that platform.
		if (Application.platform==RuntimePlatform.IPhonePlayer)
		{
			gameObject.SetActive(false);
		}
	}

	void OnClick()
	{
		Application.Quit();
	}
}
