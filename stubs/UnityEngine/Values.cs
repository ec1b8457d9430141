// Stand-in for the Unity engine (a host program, not rebuilt): its values, settings, clock, device calls and scene loading.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color black { get { return new Color(0, 0, 0, 1); } }

		public override string ToString()
		{
			return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")";
		}
	}

	public static class Mathf
	{
		public static int RoundToInt(float f)
		{
			return (int)System.Math.Round(f);
		}

		public static float Max(float a, float b)
		{
			return System.Math.Max(a, b);
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory only, unlike Unity, which saves them to disk.
		/// </summary>
		static Dictionary<string, object> stored = new Dictionary<string, object>();

		public static bool HasKey(string key)
		{
			return stored.ContainsKey(key);
		}

		public static string GetString(string key)
		{
			return HasKey(key) ? (string)stored[key] : "";
		}

		public static float GetFloat(string key)
		{
			return HasKey(key) ? (float)stored[key] : 0;
		}

		public static void SetString(string key, string value)
		{
			Set(key, value);
		}

		public static void SetFloat(string key, float value)
		{
			Set(key, value);
		}

		static void Set(string key, object value)
		{
			stored[key] = value;
			Debug.Log("Stored " + key + " = " + value);
		}

		public static void DeleteAll()
		{
			stored.Clear();
		}
	}

	public enum RuntimePlatform
	{
		Android,
		IPhonePlayer
	}

	public static class Application
	{
		public static RuntimePlatform platform;

		public static void Quit()
		{
			Debug.Log("Application quits");
		}
	}

	public enum FullScreenMovieControlMode
	{
		Hidden
	}

	public static class Handheld
	{
		public static void PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
		{
			Debug.Log("Movie " + path + " plays full screen on " + bgColor + ", controls " + controlMode);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>
		/// Set by each engine frame to the seconds given, not multiplied by timeScale as in Unity.
		/// </summary>
		public static float deltaTime;
	}

	namespace SceneManagement
	{
		public static class SceneManager
		{
			/// <summary>
			/// Only records the index; the current scene's objects stay, unlike Unity, which
			/// unloads them.
			/// </summary>
			public static void LoadScene(int sceneBuildIndex)
			{
				Engine.scene = sceneBuildIndex;
				Debug.Log("Scene " + sceneBuildIndex + " loaded");
			}
		}
	}
}
