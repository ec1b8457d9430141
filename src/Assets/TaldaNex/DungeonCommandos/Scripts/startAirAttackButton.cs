/*
 * Handles the air attack button. The activateAirAttackButton notification, posted on kill counts
 * divisible by seven, plays its DOTween animation. A click shakes the camera with the explosion
 * sound, rewinds that animation and posts doAirAttack.
 */
#pragma warning disable 618
using UnityEngine;
using DarkTonic.CoreGameKit;
using DG.Tweening;

public class startAirAttackButton : MonoBehaviour 
{
	public AudioClip bombExplosionSfx;

	//#####################################################################################
	//#####################################################################################

	void Start () 
	{
		NotificationCenter.DefaultCenter.AddObserver (this, "activateAirAttackButton");
	}


	void OnClick()
	{
		vp_LocalPlayer.CameraShake(3,bombExplosionSfx,null);
		GetComponent<DOTweenAnimation>().DORewind();
		NotificationCenter.DefaultCenter.PostNotification (this, "doAirAttack");
    }

	void activateAirAttackButton()
	{
		GetComponent<DOTweenAnimation>().DOPlay();
    }

}
