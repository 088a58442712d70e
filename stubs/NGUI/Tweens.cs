// Stands in for the NGUI plug-in's tweens: UITweener, TweenAlpha and TweenPosition. A tween
// reaches its end at once (on Start or PlayForward) or its beginning (PlayReverse).
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear, EaseIn, EaseOut, EaseInOut, BounceIn, BounceOut }
	public enum Style { Once, Loop, PingPong }

	public Method method = Method.Linear;
	public Style style = Style.Once;
	public float delay;
	public float duration = 1f;
	[System.NonSerialized] public float tweenFactor;

	void Start() { Sample(1f); }
	public void PlayForward() { Sample(1f); }
	public void PlayReverse() { Sample(0f); }

	void Sample(float factor)
	{
		tweenFactor = factor;
		OnUpdate(factor);
		if (style == Style.Once) enabled = false;
	}

	protected abstract void OnUpdate(float factor);
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void OnUpdate(float factor)
	{
		UIRect rect = gameObject.Own<UIRect>();
		if (rect != null) rect.alpha = Mathf.Lerp(from, to, factor);
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float factor) { transform.localPosition = Vector3.Lerp(from, to, factor); }
}
