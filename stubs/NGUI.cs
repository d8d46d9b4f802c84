// Small working replacement for NGUI, a Unity asset that no registry serves: only the members the
// scripts call, and the tweens' frame-by-frame play.
using System;

using UnityEngine;

public class UISprite : MonoBehaviour
{
	public float fillAmount;
}

public static class NGUITools
{
	public static int RandomRange(int min, int max)
	{
		return Random.Shared.Next(min, max + 1);
	}
}

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1;
	float elapsed;
	bool playing;

	public void ResetToBeginning()
	{
		elapsed = 0;
		playing = false;
		Apply(0);
	}

	public void PlayForward()
	{
		playing = true;
	}

	protected void Update()
	{
		if(playing){
			elapsed = Math.Min(elapsed + Time.deltaTime, duration);
			Apply(elapsed / duration);
			playing = elapsed < duration;
		}
	}

	protected abstract void Apply(float factor);
}

public class TweenAlpha : UITweener
{
	public float from = 1, to = 1, value;

	protected override void Apply(float factor)
	{
		// NGUI's TweenAlpha sets the alpha of the widget or panel it sits on; this stub only
		// stores the blended number in value.
		value = from + (to - from) * factor;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition tween = go.GetComponent<TweenPosition>() ?? go.AddComponent<TweenPosition>();
		tween.from = go.transform.localPosition;
		tween.to = pos;
		tween.duration = duration;
		tween.ResetToBeginning();
		tween.PlayForward();
		return tween;
	}

	protected override void Apply(float factor)
	{
		transform.localPosition = new Vector3(from.x + (to.x - from.x) * factor, from.y + (to.y - from.y) * factor, from.z + (to.z - from.z) * factor);
	}
}
