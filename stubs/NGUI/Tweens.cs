// Stand-in for NGUI's tweens: after delay seconds a tween runs from `from` to `to` over duration
// seconds of game time, driven by its Update.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1;
	public float delay;
	float mElapsed;
	bool mPlaying;

	public void PlayForward ()
	{
		enabled = true;
		mPlaying = true;
	}

	public void ResetToBeginning ()
	{
		mElapsed = 0;
		Sample (0);
	}

	void Update ()
	{
		if (!mPlaying) {
			return;
		}
		mElapsed += Time.deltaTime;
		if (mElapsed < delay) {
			return;
		}
		// Progress is linear and runs once; NGUI's tweens also apply an animation curve and can
		// loop or ping-pong.
		float factor = duration > 0 ? (mElapsed - delay) / duration : 1;
		if (factor >= 1) {
			factor = 1;
			mPlaying = false;
		}
		Sample (factor);
	}

	protected abstract void Sample (float factor);
}

public class TweenAlpha : UITweener
{
	public float from = 1;
	public float to;

	protected override void Sample (float factor)
	{
		UIWidget widget = GetComponent<UIWidget> ();
		if (widget != null) {
			widget.color.a = from + (to - from) * factor;
		}
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Sample (float factor)
	{
		transform.localPosition = from + Scale (to - from, factor);
	}

	internal static Vector3 Scale (Vector3 v, float factor)
	{
		return new Vector3 (v.x * factor, v.y * factor, v.z * factor);
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = new Vector3 (1, 1, 1);
	public Vector3 to = new Vector3 (1, 1, 1);

	protected override void Sample (float factor)
	{
		transform.localScale = from + TweenPosition.Scale (to - from, factor);
	}
}
