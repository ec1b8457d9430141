/*
 * Shows the health pickup sprite when the gotHealthSpriteAnimate notification arrives, which
 * deadItemSpawner posts; it enables the sprite and plays its DOTween animation.
 */
#pragma warning disable 618
using UnityEngine;
using UnityEngine .SceneManagement;
using DarkTonic.CoreGameKit;
using AnimationOrTween;
using DG.Tweening;

public class gotHealthSpriteHelper : MonoBehaviour 
{
	//#####################################################################################
	//#####################################################################################

	void Start () 
	{
		NotificationCenter.DefaultCenter.AddObserver (this, "gotHealthSpriteAnimate");
	}


	void gotHealthSpriteAnimate() 
	{
		// Nothing here turns the sprite off again.
		GetComponent<UISprite> ().enabled = true;
		GetComponent<DOTweenAnimation> ().DOPlay();
	}

}
