// A small replacement for the NGUI parts that the scripts call.
using System;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration;
	float mFactor;

	protected abstract void OnUpdate (float factor, bool isFinished);

	protected void Update ()
	{
		if (!enabled) return;
		// The factor grows linearly and the tween stops at 1, while NGUI's own tweener also shapes
		// it with an animation curve and can loop or ping-pong.
		mFactor = (duration > 0f) ? Math.Min (1f, mFactor + Time.deltaTime / duration) : 1f;
		OnUpdate (mFactor, mFactor == 1f);
		enabled = mFactor < 1f;
	}

	static public T Begin<T> (GameObject go, float duration) where T : UITweener, new ()
	{
		T comp = go.GetComponent<T> () ?? go.AddComponent<T> ();
		comp.duration = duration;
		comp.mFactor = 0f;
		comp.enabled = true;
		return comp;
	}
}

public class TweenAlpha : UITweener
{
	float from, to;
	UISprite mSprite;

	protected override void OnUpdate (float factor, bool isFinished)
	{
		mSprite.alpha = from * (1f - factor) + to * factor;
	}

	static public TweenAlpha Begin (GameObject go, float duration, float alpha)
	{
		TweenAlpha comp = UITweener.Begin<TweenAlpha> (go, duration);
		comp.mSprite = go.GetComponent<UISprite> ();
		comp.from = comp.mSprite.alpha;
		comp.to = alpha;
		return comp;
	}
}

public class UISprite : MonoBehaviour { public float alpha = 1f; }

public class UIAnchor : MonoBehaviour { public Vector2 relativeOffset; }

public class UITable : MonoBehaviour { public bool repositionNow; }

// No clips to move: the direction played is kept.
public class ActiveAnimation : MonoBehaviour
{
	public AnimationOrTween.Direction direction;

	static public void Play (Animation anim, AnimationOrTween.Direction playDirection)
	{
		(anim.gameObject.GetComponent<ActiveAnimation> () ?? anim.gameObject.AddComponent<ActiveAnimation> ()).direction = playDirection;
	}
}

static public class NGUITools
{
	static public T FindInParents<T> (GameObject go) where T : Component
	{
		for (; go != null; go = go.transform.parent?.gameObject) {
			T comp = go.GetComponent<T> ();
			if (comp != null) return comp;
		}
		return null;
	}
}

namespace AnimationOrTween { public enum Direction { Forward, Reverse } }
