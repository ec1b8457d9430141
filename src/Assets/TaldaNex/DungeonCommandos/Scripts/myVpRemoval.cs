/*
 * Destroys its object LifeTime seconds after each enable, never sooner than 0.1 seconds; disabling
 * cancels the pending timer.
 */
#pragma warning disable 618
using UnityEngine;
using DarkTonic.CoreGameKit;

public class myVpRemoval : MonoBehaviour
{
	public float LifeTime = 1.0f;
	protected vp_Timer.Handle m_DestroyTimer = new vp_Timer.Handle();

	void OnEnable()
	{
		vp_Timer.In(Mathf.Max(LifeTime, 0.1f), delegate() {
			Destroy(gameObject);
		} , m_DestroyTimer);
	}
	
	
	void OnDisable()
	{
		m_DestroyTimer.Cancel();
	}
}
