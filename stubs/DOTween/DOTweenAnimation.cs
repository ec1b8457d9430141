// Stand-in for DOTween Pro (an outside asset): the animation component that the scripts play and rewind.
using UnityEngine;

namespace DG.Tweening
{
	public class DOTweenAnimation : MonoBehaviour
	{
		public void DOPlay()
		{
			Debug.Log(name + ": tween plays");
		}

		public void DORewind()
		{
			Debug.Log(name + ": tween rewinds");
		}
	}
}
