// Stand-in for Core GameKit (an outside asset): world variables, each an object of the scene named as the variable.
using UnityEngine;

namespace DarkTonic.CoreGameKit
{
	public class InGameWorldVariable : MonoBehaviour
	{
		public int CurrentIntValue;

		public void SetIntValueIfAllowed(int value)
		{
			CurrentIntValue = value;
			Debug.Log(name + ": " + value);
		}
	}

	public static class WorldVariableTracker
	{
		public static InGameWorldVariable GetWorldVariable(string name)
		{
			return GameObject.Find(name).GetComponent<InGameWorldVariable>();
		}
	}
}
