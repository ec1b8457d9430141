/*
 * Handles the turret attack button, which has a ten-second cooldown. Update counts turretTime down
 * to zero and shows it on a label, and a click is ignored until that countdown reaches zero. A
 * valid click resets the cooldown, plays a sound and shows the timer display. It then spawns a
 * turret at the marker for the current wave (0 to 7) and moves the player to the matching player
 * marker. The activateTurretAttackButton notification, posted on kill counts divisible by
 * thirteen, only plays the button's animation.
 */
#pragma warning disable 618
using UnityEngine;
using UnityEngine.SceneManagement;
using DarkTonic.CoreGameKit;
using DG.Tweening;
using System.Collections;

public class startTurretAttackButton : MonoBehaviour
{
	public AudioClip turretPutSfx;
	public GameObject turretGameObj;
	public GameObject wave1TurretPosition;
	public GameObject wave2TurretPosition;
	public GameObject wave3TurretPosition;
	public GameObject wave4TurretPosition;
	public GameObject wave5TurretPosition;
	public GameObject wave6TurretPosition;
	public GameObject wave7TurretPosition;
	public GameObject wave8TurretPosition;
	public GameObject wave1TurretPlayerPosition;
	public GameObject wave2TurretPlayerPosition;
	public GameObject wave3TurretPlayerPosition;
	public GameObject wave4TurretPlayerPosition;
	public GameObject wave5TurretPlayerPosition;
	public GameObject wave6TurretPlayerPosition;
	public GameObject wave7TurretPlayerPosition;
	public GameObject wave8TurretPlayerPosition;
	public UILabel turretTimeLabel;
	public GameObject turretTimeGuiObj;
	/// <summary>
	/// Starts at 10, so the first click works only about ten seconds after this component begins
	/// updating.
	/// </summary>
	private float turretTime=10;

	//#####################################################################################
	//#####################################################################################
	void Start () 
	{
		NotificationCenter.DefaultCenter.AddObserver (this, "activateTurretAttackButton");
	}
	
	void OnClick()
	{
		if (turretTime<=0)
		{
			NGUITools.PlaySound(turretPutSfx);
			// Rewinding undoes the animation that the activation notification played.
			GetComponent<DOTweenAnimation>().DORewind();       
			turretTime=10;
			turretTimeGuiObj.GetComponent<DOTweenAnimation>().DOPlay();
			StartCoroutine(deActivateTurretTimer());
			// Wave index 0 to 7 uses the marker pair numbered one higher. Any other wave number
			// still resets the cooldown but spawns no turret and leaves the player in place.
			if (LevelController.levelWaveNumber==0)
			{	
				vp_Utility.Instantiate(turretGameObj,wave1TurretPosition.transform.position,wave1TurretPosition.transform.rotation);
				vp_LocalPlayer.Position=wave1TurretPlayerPosition.transform.position;
			}
			else if (LevelController.levelWaveNumber==1)
			{
				vp_Utility.Instantiate(turretGameObj,wave2TurretPosition.transform.position,wave2TurretPosition.transform.rotation);
				vp_LocalPlayer.Position=wave2TurretPlayerPosition.transform.position;
			}
			else if (LevelController.levelWaveNumber==2)
			{	
				vp_Utility.Instantiate(turretGameObj,wave3TurretPosition.transform.position,wave3TurretPosition.transform.rotation);
				vp_LocalPlayer.Position=wave3TurretPlayerPosition.transform.position;
			}
			else if (LevelController.levelWaveNumber==3)
			{	
				vp_Utility.Instantiate(turretGameObj,wave4TurretPosition.transform.position,wave4TurretPosition.transform.rotation);
				vp_LocalPlayer.Position=wave4TurretPlayerPosition.transform.position;
			}
			else if (LevelController.levelWaveNumber==4)
			{	
				vp_Utility.Instantiate(turretGameObj,wave5TurretPosition.transform.position,wave5TurretPosition.transform.rotation);
				vp_LocalPlayer.Position=wave5TurretPlayerPosition.transform.position;
			}
			else if (LevelController.levelWaveNumber==5)
			{	
				vp_Utility.Instantiate(turretGameObj,wave6TurretPosition.transform.position,wave6TurretPosition.transform.rotation);
				vp_LocalPlayer.Position=wave6TurretPlayerPosition.transform.position;
			}
			else if (LevelController.levelWaveNumber==6)
			{	
				vp_Utility.Instantiate(turretGameObj,wave7TurretPosition.transform.position,wave7TurretPosition.transform.rotation);
				vp_LocalPlayer.Position=wave7TurretPlayerPosition.transform.position;
			}
			else if (LevelController.levelWaveNumber==7)
			{	
				vp_Utility.Instantiate(turretGameObj,wave8TurretPosition.transform.position,wave8TurretPosition.transform.rotation);
				vp_LocalPlayer.Position=wave8TurretPlayerPosition.transform.position;
			}
		}
	}
	
	void activateTurretAttackButton()
	{
		GetComponent<DOTweenAnimation>().DOPlay();
	}	
	
	void Update()
	{
		turretTime-=Time.deltaTime;
		// The int cast truncates toward zero, so 9.8 shows 9, and a slightly negative value before
		// the clamp still shows 0.
		turretTimeLabel.text=((int)turretTime).ToString();
		if (turretTime<0)
		{
			turretTime=0;
		}
	}
	
	/// <summary>
	/// Hides the timer display again ten seconds after the click. Both this wait and the countdown
	/// use scaled time, so the display hides about when turretTime reaches zero.
	/// </summary>
	IEnumerator deActivateTurretTimer()
	{
		yield return new WaitForSeconds (10);
		turretTimeGuiObj.GetComponent<DOTweenAnimation>().DORewind();
	}
}
