// Stand-in for NGUI and its HUD Text add-on (an outside asset): the widgets, buttons, tweens and HUD text that the scripts use.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
}

public class UISprite : MonoBehaviour
{
}

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UISlider : MonoBehaviour
{
	public float value;
}

public class UIButtonColor : MonoBehaviour
{
	public enum State
	{
		Normal,
		Hover,
		Pressed,
		Disabled
	}

	public State state;

	/// <summary>
	/// instant is ignored here; in NGUI it skips the colour fade.
	/// </summary>
	public void SetState(State state, bool instant)
	{
		this.state = state;
		Debug.Log(name + " button: " + state);
	}
}

public class UIButton : UIButtonColor
{
}

// A tweener runs while it is enabled.
public class UITweener : MonoBehaviour
{
	public void Play()
	{
		enabled = true;
		Debug.Log(name + ": " + GetType().Name + " plays");
	}

	public void PlayForward()
	{
		Play();
	}
}

public class TweenScale : UITweener
{
}

public class TweenFill : UITweener
{
}

public class TweenAlpha : UITweener
{
}

public static class NGUITools
{
	public static void PlaySound(AudioClip clip)
	{
		Debug.Log("Sound: " + clip.name);
	}
}

public class HUDText : MonoBehaviour
{
	public void Add(object text, Color c, float stayDuration)
	{
		Debug.Log("HUD text " + text + " in " + c + " for " + stayDuration + " s");
	}
}
