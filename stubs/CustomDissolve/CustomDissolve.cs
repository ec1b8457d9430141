// Stand-in for the dissolve shader's CustomDissolve (a renderer effect, not rebuilt): it says what the player would see.
using UnityEngine;

public class CustomDissolve : MonoBehaviour
{
	public float dissolveDuration;

	public void Dissolve()
	{
		Debug.Log(name + " dissolves over " + dissolveDuration + " s");
	}

	public void Undissolve()
	{
		Debug.Log(name + " undissolves over " + dissolveDuration + " s");
	}
}
