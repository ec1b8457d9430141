/*
 * Plays the opening movie full screen with hidden controls, then loads scene index 1 after a fixed
 * 4.29-second wait.
 */
#pragma warning disable 618
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using DarkTonic.CoreGameKit;

public class playVideo : MonoBehaviour
{
	//#####################################################################################
	//#####################################################################################
	// Use this for initialization
	void Start () 
	{
		Handheld.PlayFullScreenMovie ("DungeonCommandosOpening.mp4", Color.black, FullScreenMovieControlMode.Hidden);
		StartCoroutine(WaitAndLoadMainMenu());
	}
	
	IEnumerator WaitAndLoadMainMenu()
	{
		yield return new WaitForSeconds (4.29f);
		SceneManager.LoadScene (1);
	}
}
