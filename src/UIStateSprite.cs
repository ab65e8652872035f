/*
 * Toggles between two sprites by cross-fading their alpha, flipping state on each accepted click.
 * Before Start, Set only records the value and fades. After Start, a change fades, calls
 * onStateChange, sends functionName with the state to eventReceiver, and then plays
 * checkAnimation.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/StateButton")]
public class UIStateSprite : MonoBehaviour
{
	public delegate void OnStateChange (bool state);

	/// <summary>
	/// Points at the toggling component only while its listeners are being notified; null
	/// otherwise.
	/// </summary>
	public static UIStateSprite current;

	public UISprite spriteState01;

	public UISprite spriteState02;

	public Animation checkAnimation;

	public GameObject eventReceiver;

	public OnStateChange onStateChange;

	public bool startState = true;

	public string functionName = "OnActivate";

	private bool mChecked = true;

	private bool mStarted;

	private Transform mTrans;

	/// <summary>
	/// Realtime of the last accepted click, used to drop repeats.
	/// </summary>
	private float _prevPress;

	public bool State
	{
		get
		{
			return this.mChecked;
		}
		set
		{
			this.Set (value);
		}
	}

	private void Awake ()
	{
		this.mTrans = base.transform;
		TweenAlpha.Begin (this.spriteState01.gameObject, 0.15f, this.startState ? 1f : 0f);
		TweenAlpha.Begin (this.spriteState02.gameObject, 0.15f, this.startState ? 0f : 1f);
	}

	private void Start ()
	{
		if (this.eventReceiver == null) {
			this.eventReceiver = base.gameObject;
		}
		// Inverting first makes the next Set see a change, so listeners hear the start state once.
		this.mChecked = !this.startState;
		this.mStarted = true;
		this.Set (this.startState);
	}

	private void OnClick ()
	{
		// With _prevPress 5.0, a click at 5.05 is ignored and one at 5.2 is accepted.
		if (Time.realtimeSinceStartup < this._prevPress + 0.1f) {
			return;
		}
		this._prevPress = Time.realtimeSinceStartup;
		if (base.enabled) {
			this.State = !this.State;
		}
	}

	private void Set (bool state)
	{
		// Before Start, this also overwrites startState, so Start reapplies the value and
		// notifies.
		if (!this.mStarted) {
			this.mChecked = state;
			this.startState = state;
			TweenAlpha.Begin (this.spriteState01.gameObject, 0.15f, state ? 1f : 0f);
			TweenAlpha.Begin (this.spriteState02.gameObject, 0.15f, state ? 0f : 1f);
		}
		else if (this.mChecked != state) {
			TweenAlpha.Begin (this.spriteState01.gameObject, 0.15f, state ? 1f : 0f);
			TweenAlpha.Begin (this.spriteState02.gameObject, 0.15f, state ? 0f : 1f);
			
			this.mChecked = state;
			UIStateSprite.current = this;
			
			if (this.onStateChange != null)
			{
				this.onStateChange (this.mChecked);
			}
			
			if (this.eventReceiver != null && !string.IsNullOrEmpty (this.functionName))
			{
				this.eventReceiver.SendMessage (this.functionName, this.mChecked, SendMessageOptions.DontRequireReceiver);
			}
			
			UIStateSprite.current = null;
			if (this.checkAnimation != null) {
				ActiveAnimation.Play (this.checkAnimation, state ? AnimationOrTween.Direction.Forward : AnimationOrTween.Direction.Reverse);
			}
		}
	}
}
