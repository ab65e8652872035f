using UnityEngine;

/// <summary>
/// Tween the anchor offset property.
/// </summary>

[AddComponentMenu("NGUI/Tween/Anchor Offset")]
public class TweenAnchorOffset : UITweener
{
	public bool updateTable = false;
	private UITable mTable;
	
	private UIAnchor anchor;

	/// <summary>
	/// Offsets to tween from and to.
	/// </summary>
	public Vector2 from = Vector2.zero;
	public Vector2 to = Vector2.one;
		
	/// <summary>
	/// Relative offset of the anchor.
	/// </summary>
	public Vector2 RelativeOffset 
	{ 
		get 
		{ 
			if ( anchor == null )
				anchor = GetComponent("UIAnchor") as UIAnchor;
			// Assumes this object has a UIAnchor.
			return anchor.relativeOffset;
		} 
		set 
		{ 
			if ( anchor == null )
				anchor = GetComponent("UIAnchor") as UIAnchor;

			if ( anchor != null )
				anchor.relativeOffset = value;
		}
	}
		
	/// <summary>
	/// Tween the value.
	/// </summary>
	protected override void OnUpdate (float factor, bool isFinished)
	{
		// Linear blend: factor 0.25 from (0,0) to (1,1) gives (0.25,0.25).
		RelativeOffset = from * (1f - factor) + to * factor;
		
		if (updateTable)
		{
			if (mTable == null)
			{
				mTable = NGUITools.FindInParents<UITable>(gameObject);
				// No parent table: stop asking, so the search is not repeated every update.
				if (mTable == null) { updateTable = false; return; }
			}
			mTable.repositionNow = true;
		}
	}

	/// <summary>
	/// Start the tweening operation.
	/// </summary>
	static public TweenAnchorOffset Begin (GameObject go, float duration, Vector2 relativeOffset)
	{
		TweenAnchorOffset comp = UITweener.Begin<TweenAnchorOffset>(go, duration);
		// Start from the current offset so the element does not jump.
		comp.from = comp.RelativeOffset;
		comp.to = relativeOffset;
		return comp;
	}
}
