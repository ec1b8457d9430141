/*
 * Plays one assigned clip on this object's AudioSource each time the playOhYeahSfx notification is
 * posted, which deadItemSpawner does on kill counts divisible by three.
 */
#pragma warning disable 618
using UnityEngine;
using UnityEngine .SceneManagement;
using DarkTonic.CoreGameKit;
using AnimationOrTween;

public class audioFxPlayerOhYeah : MonoBehaviour 
{
	
	public AudioClip ohYeahSfx;

	//#####################################################################################
	//#####################################################################################

	
	// Use this for initialization
	void Start ()
	{
		NotificationCenter.DefaultCenter.AddObserver (this, "playOhYeahSfx");
	}


	void playOhYeahSfx()
	{
		// Setting the clip before Play means a repeat notification restarts the sound from its
		// start.
		GetComponent<AudioSource>().clip=ohYeahSfx;
		GetComponent<AudioSource>().Play();
	}

		
}
