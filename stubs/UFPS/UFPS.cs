// Stand-in for UFPS (an outside asset): the local player, its HUD text, timers and touch look that the scripts use.
using UnityEngine;

public class vp_FPPlayerEventHandler : MonoBehaviour
{
	public float Health = 1;
	public vp_Message<string> HUDText = new vp_Message<string>();
}

public class vp_Message<V>
{
	public void Send(V value)
	{
		Debug.Log("HUD: " + value);
	}
}

public class vp_FPCamera : MonoBehaviour
{
}

public static class vp_LocalPlayer
{
	static vp_FPPlayerEventHandler player { get { return Object.FindObjectOfType<vp_FPPlayerEventHandler>(); } }

	public static vp_FPCamera Camera { get { return Object.FindObjectOfType<vp_FPCamera>(); } }

	public static float Health
	{
		get { return player.Health; }
		set
		{
			player.Health = value;
			Debug.Log("Player health " + value);
		}
	}

	public static Vector3 Position
	{
		get { return player.transform.position; }
		set
		{
			player.transform.position = value;
			Debug.Log("Player moved to " + value);
		}
	}

	public static void Damage(float damage)
	{
		Debug.Log("Player takes " + damage + " damage");
		Health -= damage;
	}

	public static void CameraShake(float strength, AudioClip sound, AudioSource source)
	{
		Debug.Log("Camera shakes " + strength + ", sound: " + sound.name);
	}
}

public static class vp_Utility
{
	public static Object Instantiate(GameObject original, Vector3 position, Quaternion rotation)
	{
		return Object.Instantiate(original, position, rotation);
	}
}

// A timer counts down on an object of its own and calls back at 0, unless its handle cancels it first.
public class vp_Timer : MonoBehaviour
{
	public delegate void Callback();

	float delay;
	Callback callback;

	public class Handle
	{
		internal vp_Timer timer;

		public void Cancel()
		{
			if (timer != null)
			{
				Destroy(timer.gameObject);
			}
		}
	}

	public static void In(float delay, Callback callback, Handle timerHandle)
	{
		timerHandle.timer = new GameObject("vp_Timer").AddComponent<vp_Timer>();
		timerHandle.timer.delay = delay;
		timerHandle.timer.callback = callback;
	}

	void Update()
	{
		delay -= Time.deltaTime;
		if (delay <= 0)
		{
			Destroy(gameObject);
			callback();
		}
	}
}

public class vp_UIControl : MonoBehaviour
{
}

public class vp_UITouchLook : vp_UIControl
{
	public Vector2 RotationSensitivity;
}

public class vp_Touch
{
}
