/*
 * Grants rewards and effects when spawnItems is called. It picks the ammo prefab that matches the
 * weapon saved in PlayerPrefs, sets the player's health, and drops ammo at the player's position.
 * It then spawns the dead effects as children of this object. Finally it posts notifications for
 * the dead sound and for kill-count milestones read from the KilledEnemy world variable, which the
 * oh-yeah audio player and the air and turret attack buttons listen for.
 */
#pragma warning disable 618
using System;
using UnityEngine;
using UnityEngine .SceneManagement;
using DarkTonic.CoreGameKit;
using AnimationOrTween;

public class deadItemSpawner : MonoBehaviour 
{
	public GameObject[] spawnChangableAmmoObjs;
	public GameObject[] spawnObjs;
	public AudioClip deadSfx;
	public GameObject[] deadVfxs;


	//#####################################################################################
	//#####################################################################################

	public void spawnItems()
	{
		// Slot 1 of spawnObjs becomes the shotgun ammo prefab (index 1), or index 0 for any other
		// saved weapon; with no saved weapon the inspector value stays. Both arrays need at least
		// two entries.
		if (PlayerPrefs.HasKey("Weapon"))
		{
			if (PlayerPrefs.GetString("Weapon").Equals("Shotgun"))
			{
				spawnObjs[1]=spawnChangableAmmoObjs[1];
			}
			else
			{
				spawnObjs[1]=spawnChangableAmmoObjs[0];
			}
		}
		// Only indices 0 and 1 do anything; entry 0 is never instantiated and only triggers the
		// health pickup, and later entries are ignored.
		for (int i=0;i<spawnObjs.Length;i++)
		{
			if (i==0)
			{
				NotificationCenter.DefaultCenter.PostNotification (this, "gotHealthSpriteAnimate");
				// Health is set to 1, not added to.
				vp_LocalPlayer.Health=1;
				vp_LocalPlayer.Camera.gameObject.GetComponentInParent<vp_FPPlayerEventHandler>().HUDText.Send("Picked up some Health!");
			}
			if (i==1)
			{
				Instantiate(spawnObjs[i]).transform.position=vp_LocalPlayer.Position;
				vp_LocalPlayer.Camera.gameObject.GetComponentInParent<vp_FPPlayerEventHandler>().HUDText.Send("Picked up some Ammo!");
			}
		}
		//play dead sfx
		NotificationCenter.DefaultCenter.PostNotification (this, "playDeadSfx");
		for (int i=0;i<deadVfxs.Length;i++)
		{
			Instantiate(deadVfxs[i],gameObject.transform);
		}
		// Milestones on the kill count. With 21 kills the 3 and 7 checks both pass, so the oh-yeah
		// sound and the air attack button fire together, while 21 % 13 is 8. Zero is excluded
		// because 0 would pass every check.
		if (WorldVariableTracker.GetWorldVariable ("KilledEnemy").CurrentIntValue>0 && WorldVariableTracker.GetWorldVariable ("KilledEnemy").CurrentIntValue%3==0 )
		{
			NotificationCenter.DefaultCenter.PostNotification (this, "playOhYeahSfx");
		}

		if (WorldVariableTracker.GetWorldVariable ("KilledEnemy").CurrentIntValue>0 && WorldVariableTracker.GetWorldVariable ("KilledEnemy").CurrentIntValue%7==0 )
		{
			NotificationCenter.DefaultCenter.PostNotification (this, "activateAirAttackButton");
		}

		if (WorldVariableTracker.GetWorldVariable ("KilledEnemy").CurrentIntValue>0 && WorldVariableTracker.GetWorldVariable ("KilledEnemy").CurrentIntValue%13==0 )
		{
			NotificationCenter.DefaultCenter.PostNotification (this, "activateTurretAttackButton");
		}
		
	}

	
}
