/*
 * A trigger volume that, when an object tagged Player enters, deals 10 damage to the local player
 * and posts the playNeedAMedic notification.
 */
#pragma warning disable 618
using UnityEngine;
using UnityEngine.SceneManagement;
using DarkTonic.CoreGameKit;

public class lavDetectorDeadEffect : MonoBehaviour
{
	//#####################################################################################
	//#####################################################################################
	
	void OnTriggerEnter(Collider other) 
	{
		if (other.gameObject.tag=="Player")
		{
			vp_LocalPlayer.Damage(10);
			NotificationCenter.DefaultCenter.PostNotification (this, "playNeedAMedic");
		}
	}
}
