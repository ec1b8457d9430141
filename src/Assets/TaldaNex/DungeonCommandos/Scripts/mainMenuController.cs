/*
 * Drives the main menu. Start connects to the game service and restores the difficulty saved under
 * the GameMode PlayerPrefs key, defaulting to Easy. The three difficulty methods act as a radio
 * group: each disables and animates its own button, re-enables the other two and saves its mode.
 * The two load methods store the chosen weapon, which deadItemSpawner reads later, then lock the
 * menu, play fade and fill tweens, and load scene index 2 after two seconds.
 */
#pragma warning disable 618
using System;
using UnityEngine;
using UnityEngine .SceneManagement;
using System.Collections;
using DarkTonic.CoreGameKit;
using SA.Common.Pattern;

public class mainMenuController : MonoBehaviour 
{
	public UIPanel MainMenuPanel;
	public UIPanel LoadingPanel;

	/// <summary>
	/// Filled when a load starts, so the menu's colliders can be switched off while the load waits.
	/// </summary>
	BoxCollider[] mainPanelColliders;

	public UISprite loadingFillSprite;
	public UIButton easyLabel;
	public UIButton normalLabel;
	public UIButton hardLabel;

	/// <summary>
	/// Passed as the leaderboard identifier to the game service manager.
	/// </summary>
	private string leaderBoardId = "Leaderboard";

	//#####################################################################################
	//#####################################################################################
	// Use this for initialization
	void Start () 
	{
		UM_GameServiceManager.Instance.Connect();
		// A saved mode string other than the three known ones matches no check, leaving the
		// buttons as they were set in the scene.
		if (!PlayerPrefs.HasKey("GameMode"))
		{
			PlayerPrefs.SetString("GameMode","Easy");
			buttonEasyLabel();
		}
		else
		{
			if (PlayerPrefs.GetString("GameMode").Equals("Easy"))
			{
				buttonEasyLabel();
			}
			if (PlayerPrefs.GetString("GameMode").Equals("Normal"))
			{
				buttonNormalLabel();
			}
			if (PlayerPrefs.GetString("GameMode").Equals("Hard"))
			{
				buttonHardLabel();
			}
		}
	}

	public void buttonEasyLabel()
	{
		// The chosen button is shown disabled with its collider off, so clicking the current mode
		// again does nothing. The other two scale tweens are disabled rather than played back.
		easyLabel.SetState(UIButtonColor.State.Disabled,true);
		normalLabel.SetState(UIButtonColor.State.Normal,true);
		hardLabel.SetState(UIButtonColor.State.Normal,true);
		easyLabel.GetComponent<BoxCollider>().enabled=false;
		normalLabel.GetComponent<BoxCollider>().enabled=true;
		hardLabel.GetComponent<BoxCollider>().enabled=true;
		PlayerPrefs.SetString("GameMode","Easy");
		easyLabel.GetComponent<TweenScale>().PlayForward();
		normalLabel.GetComponent<TweenScale>().enabled=false;
		hardLabel.GetComponent<TweenScale>().enabled=false;
	}
	
	public void buttonNormalLabel()
	{
		easyLabel.SetState(UIButtonColor.State.Normal,true);
		normalLabel.SetState(UIButtonColor.State.Disabled,true);
		hardLabel.SetState(UIButtonColor.State.Normal,true);
		easyLabel.GetComponent<BoxCollider>().enabled=true;
		normalLabel.GetComponent<BoxCollider>().enabled=false;
		hardLabel.GetComponent<BoxCollider>().enabled=true;
		PlayerPrefs.SetString("GameMode","Normal");
		easyLabel.GetComponent<TweenScale>().enabled=false;
		normalLabel.GetComponent<TweenScale>().PlayForward();
		hardLabel.GetComponent<TweenScale>().enabled=false;
	}
	
	public void buttonHardLabel()
	{
		easyLabel.SetState(UIButtonColor.State.Normal,true);
		normalLabel.SetState(UIButtonColor.State.Normal,true);
		hardLabel.SetState(UIButtonColor.State.Disabled,true);
		easyLabel.GetComponent<BoxCollider>().enabled=true;
		normalLabel.GetComponent<BoxCollider>().enabled=true;
		hardLabel.GetComponent<BoxCollider>().enabled=false;
		PlayerPrefs.SetString("GameMode","Hard");
		easyLabel.GetComponent<TweenScale>().enabled=false;
		normalLabel.GetComponent<TweenScale>().enabled=false;
		hardLabel.GetComponent<TweenScale>().PlayForward();
	}

	public void loadGameSceneShotgun()
	{
		StartCoroutine(WaitAndLoadGameSceneShotgun());
	}

	public void loadGameSceneRifle()
	{
		StartCoroutine(WaitAndLoadGameSceneRifle());
	}

	public void loadLeaderboardWindow()
	{
		UM_GameServiceManager.Instance.ShowLeaderBoardUI(leaderBoardId);
	}

	IEnumerator WaitAndLoadGameSceneShotgun()
	{
		PlayerPrefs.SetString("Weapon","Shotgun");
		mainPanelColliders=MainMenuPanel.GetComponentsInChildren<BoxCollider>();
		loadingFillSprite.GetComponent<TweenFill>().Play();
		// Turning off every BoxCollider under the main panel stops a second load from starting
		// during the two-second wait.
		foreach (BoxCollider tempCollider in mainPanelColliders) 
		{
			tempCollider.enabled=false;
		}	
		MainMenuPanel.GetComponent<TweenAlpha>().Play();
		LoadingPanel.GetComponent<TweenAlpha>().Play();
		
		yield return new WaitForSeconds (2);
		// Time scale is reset to 1 before loading, so the next scene does not start paused or
		// slowed.
		Time.timeScale=1;
		SceneManager.LoadScene (2);
	}

	IEnumerator WaitAndLoadGameSceneRifle()
	{
		// Same steps as the shotgun path except for the saved weapon string.
		PlayerPrefs.SetString("Weapon","Rifle");
		mainPanelColliders=MainMenuPanel.GetComponentsInChildren<BoxCollider>();
		loadingFillSprite.GetComponent<TweenFill>().Play();
		foreach (BoxCollider tempCollider in mainPanelColliders) 
		{
			tempCollider.enabled=false;
		}	
		MainMenuPanel.GetComponent<TweenAlpha>().Play();
		LoadingPanel.GetComponent<TweenAlpha>().Play();
		
		yield return new WaitForSeconds (2);
		Time.timeScale=1;
		SceneManager.LoadScene (2);
	
	}

	
}
