// Stand-in for NGUI's UIToggle: a checkbox or, in a group, a radio button; a change runs onChange.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Unlike NGUI, this stub has no active sprite, animation or optionCanBeNone: a change only flips
/// the state and runs onChange.
/// </summary>
public class UIToggle : MonoBehaviour
{
	static List<UIToggle> list = new List<UIToggle>();

	public int group;
	public bool startsActive;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	bool mIsActive = true;
	bool mStarted;

	public bool value
	{
		get { return mStarted ? mIsActive : startsActive; }
		set
		{
			if (!mStarted) startsActive = value;
			else if (group == 0 || value) Set(value);
		}
	}

	/// <summary>
	/// The active toggle of the group, or null.
	/// </summary>
	public static UIToggle GetActiveToggle(int group)
	{
		for (int i = 0; i < list.Count; ++i)
		{
			UIToggle toggle = list[i];
			if (toggle != null && toggle.group == group && toggle.mIsActive) return toggle;
		}
		return null;
	}

	void OnEnable()
	{
		if (!list.Contains(this)) list.Add(this);
	}

	void OnDisable()
	{
		list.Remove(this);
	}

	void Start()
	{
		if (mStarted) return;
		mIsActive = !startsActive;
		mStarted = true;
		Set(startsActive);
	}

	void OnClick()
	{
		if (enabled) value = !value;
	}

	void Set(bool state)
	{
		if (mIsActive == state) return;
		if (group != 0 && state)
		{
			for (int i = 0; i < list.Count; )
			{
				UIToggle other = list[i];
				if (other != this && other != null && other.group == group) other.Set(false);
				if (i < list.Count && list[i] == other) ++i;
			}
		}
		mIsActive = state;
		EventDelegate.Execute(onChange);
	}
}
