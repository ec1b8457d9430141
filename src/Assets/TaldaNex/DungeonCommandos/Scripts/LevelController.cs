/*
 * Keeps the current wave number in one static field, shared without an instance.
 */
using UnityEngine;

public class LevelController : MonoBehaviour
{
	public static int levelWaveNumber;
}
