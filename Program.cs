// Plays the engine: a small scene, its messages and frames, and what the scripts did.
using UnityEngine;

GameObject tableObject = new (), anchorObject = new (), button = new (), on = new (), off = new ();
UITable table = tableObject.AddComponent<UITable> ();
// The anchor sits under the table so a search up its parent chain, as NGUITools.FindInParents
// does, can reach the UITable.
anchorObject.transform.parent = tableObject.transform;
UIAnchor anchor = anchorObject.AddComponent<UIAnchor> ();
UIStateSprite stateSprite = button.AddComponent<UIStateSprite> ();
UISprite sprite01 = stateSprite.spriteState01 = on.AddComponent<UISprite> ();
UISprite sprite02 = stateSprite.spriteState02 = off.AddComponent<UISprite> ();
stateSprite.checkAnimation = button.AddComponent<Animation> ();
stateSprite.onStateChange = state => System.Console.WriteLine ("button announced " + state);

// The stub clock changes only when assigned, so the button's Awake, Start and OnClick all see
// realtime 1.
Time.realtimeSinceStartup = 1f;
foreach (string message in new[] { "Awake", "Start", "OnClick" })
	button.SendMessage (message, null, SendMessageOptions.DontRequireReceiver);
// Starts moving the anchor toward (1, 0.5) over 0.5 s, with updateTable set.
TweenAnchorOffset.Begin (anchorObject, 0.5f, new Vector2 (1f, 0.5f)).updateTable = true;

// Four frames of 0.125 s add up to the 0.5 s given to the anchor tween.
Time.deltaTime = 0.125f;
for (int frame = 1; frame <= 4; frame++) {
	// Each frame only the anchor and the two sprite objects get Update; the button gets none.
	foreach (GameObject go in new[] { anchorObject, on, off })
		go.SendMessage ("Update", null, SendMessageOptions.DontRequireReceiver);
	System.Console.WriteLine ($"offset ({anchor.relativeOffset.x}, {anchor.relativeOffset.y}), alphas {sprite01.alpha:F2} / {sprite02.alpha:F2}, table reposition {table.repositionNow}");
}
