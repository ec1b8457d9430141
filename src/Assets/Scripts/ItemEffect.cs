/// <summary>
/// Three item visual effect choices, pulsing, fade or none, stored as 0 to 2.
/// </summary>
public enum ItemEffect
{
	Pulsing = 0,
	Fade = 1,
	None = 2
}
