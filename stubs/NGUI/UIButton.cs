// Stand-in for NGUI's UIButton: runs its onClick delegates when clicked and enabled, and swaps its sprite with its state.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : UIButtonColor
{
	public static UIButton current;

	public List<EventDelegate> onClick = new List<EventDelegate>();
	public string normalSprite;
	public string hoverSprite;
	public string pressedSprite;
	public string disabledSprite;

	bool mEnabled = true;

	public bool isEnabled
	{
		// Reads its own flag, not the collider, unlike NGUI, where a button without an enabled
		// collider is disabled.
		get { return mEnabled && enabled; }
		set
		{
			if (mEnabled == value) return;
			mEnabled = value;
			Collider col = GetComponent<Collider>();
			if (col != null) col.enabled = value;
			SetState(value ? State.Normal : State.Disabled, false);
		}
	}

	public override void SetState(State state, bool instant)
	{
		base.SetState(state, instant);
		UISprite sprite = tweenTarget != null ? tweenTarget.GetComponent<UISprite>() : null;
		if (sprite == null) return;
		string name;
		switch (state)
		{
			case State.Hover: name = hoverSprite; break;
			case State.Pressed: name = pressedSprite; break;
			case State.Disabled: name = disabledSprite; break;
			default: name = normalSprite; break;
		}
		if (!string.IsNullOrEmpty(name)) sprite.spriteName = name;
	}

	protected virtual void OnClick()
	{
		if (current != null || !isEnabled) return;
		current = this;
		EventDelegate.Execute(onClick);
		current = null;
	}
}
