/*
 * Drives the scripts through the stubbed engine by setting the static Time fields and sending
 * messages by name, then checks the fields they change. Receiver, on the button's object, logs
 * each OnActivate argument together with UIStateSprite.current at that moment.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class Receiver : MonoBehaviour
{
	public List<bool> received = new ();
	public UIStateSprite current;
	void OnActivate (bool state) { received.Add (state); current = UIStateSprite.current; }
}

public class ScriptTests
{
	static void Send (string message, params GameObject[] objects)
	{
		foreach (GameObject go in objects) go.SendMessage (message, null, SendMessageOptions.DontRequireReceiver);
	}

	[Fact]
	public void AnchorTweenBlendsAndRepositionsTheTableAboveOrStopsAskingWithoutOne ()
	{
		UITable table = new GameObject ().AddComponent<UITable> ();
		UIAnchor anchor = new GameObject ().AddComponent<UIAnchor> (), lone = new GameObject ().AddComponent<UIAnchor> ();
		// Parents the anchor under the table so a search up its chain finds it, while lone has no
		// parent and so no table above it.
		anchor.transform.parent = table.transform;
		anchor.relativeOffset = Vector2.one;
		TweenAnchorOffset.Begin (anchor.gameObject, 1f, new Vector2 (3f, 0f)).updateTable = true;
		TweenAnchorOffset loneTween = TweenAnchorOffset.Begin (lone.gameObject, 1f, Vector2.one);
		loneTween.updateTable = true;
		Time.deltaTime = 0.5f;
		// With duration 1 and delta 0.5 the factor is 0.5, so x blends from 1 toward 3 to reach 2
		// and y from 1 toward 0 to reach 0.5. The lone tween, with no table above, is expected to
		// clear updateTable.
		Send ("Update", anchor.gameObject, lone.gameObject);
		Assert.Equal ((2f, 0.5f, true, false), (anchor.relativeOffset.x, anchor.relativeOffset.y, table.repositionNow, loneTween.updateTable));
		Send ("Update", anchor.gameObject);
		Assert.Equal (3f, anchor.relativeOffset.x);
	}

	[Fact]
	public void StateSetBeforeStartIsAnnouncedAtStartAndAClickFlipsItForAllListeners ()
	{
		UIStateSprite button = new GameObject ().AddComponent<UIStateSprite> ();
		GameObject go = button.gameObject;
		button.spriteState01 = new GameObject ().AddComponent<UISprite> ();
		button.spriteState02 = new GameObject ().AddComponent<UISprite> ();
		button.checkAnimation = go.AddComponent<Animation> ();
		Receiver receiver = go.AddComponent<Receiver> ();
		button.onStateChange = receiver.received.Add;
		// State changes twice before Start, and nothing may be announced until Start runs.
		button.startState = false;
		button.State = false;
		button.State = true;
		Assert.Empty (receiver.received);
		Send ("Start", go);
		Time.realtimeSinceStartup = 10f;
		Send ("OnClick", go);
		Assert.Same (button, receiver.current);
		Assert.Null (UIStateSprite.current);
		Assert.Equal (AnimationOrTween.Direction.Reverse, go.GetComponent<ActiveAnimation> ().direction);
		Time.deltaTime = 0.2f;
		Send ("Update", button.spriteState01.gameObject, button.spriteState02.gameObject);
		Assert.Equal ((0f, 1f), (button.spriteState01.alpha, button.spriteState02.alpha));
		// This click comes only 0.05 s after the first, and the expected log still holds four
		// entries in all.
		Time.realtimeSinceStartup = 10.05f;
		Send ("OnClick", go);
		Assert.Equal (new[] { true, true, false, false }, receiver.received);
	}
}
