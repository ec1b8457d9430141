// Stand-in for Ultimate Mobile's game service (a sign-in service, not rebuilt): it never signs in and says what it was asked.
using UnityEngine;

namespace SA.Common.Pattern
{
	public class Singleton<T> where T : new()
	{
		public static readonly T Instance = new T();
	}
}

public class UM_GameServiceManager : SA.Common.Pattern.Singleton<UM_GameServiceManager>
{
	public void Connect()
	{
		Debug.Log("Game service asked to connect: not signed in");
	}

	public void ShowLeaderBoardUI(string id)
	{
		Debug.Log("Game service asked to show leaderboard " + id + ": not signed in");
	}
}
