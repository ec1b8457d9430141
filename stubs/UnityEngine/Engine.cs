// Stand-in for the Unity engine's player loop (a host program, not rebuilt): the frames that the example and the tests run.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		static List<IEnumerator> coroutines = new List<IEnumerator>();
		public static int scene;

		// An empty scene 0, with nothing stored and the clock and platform as a device starts them.
		public static void Reset()
		{
			foreach (GameObject obj in objects.ToArray())
			{
				Object.Destroy(obj);
			}
			coroutines.Clear();
			PlayerPrefs.DeleteAll();
			Time.timeScale = 1;
			Application.platform = RuntimePlatform.Android;
			scene = 0;
		}

		// One frame of the given seconds: waiting coroutines go on, then Start once for each new behaviour, then Update.
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds;
			foreach (IEnumerator routine in coroutines.ToArray())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				// Waits count frame seconds and ignore Time.timeScale, unlike Unity's
				// WaitForSeconds, which counts scaled time.
				if (wait == null || (wait.seconds -= seconds) <= 0)
				{
					coroutines.Remove(routine);
					Resume(routine);
				}
			}
			GameObject[] live = objects.ToArray();
			foreach (string message in new[] { "Start", "Update" })
			{
				foreach (GameObject obj in live)
				{
					foreach (Component component in obj.components.ToArray())
					{
						if (obj.activeSelf && component.started == (message == "Update"))
						{
							component.started = true;
							component.Call(message, null);
						}
					}
				}
			}
		}

		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				coroutines.Add(routine);
			}
		}
	}
}
