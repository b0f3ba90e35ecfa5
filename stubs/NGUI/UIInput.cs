// Stand-in for NGUI's UIInput: a text field holding its value, shown on its label; a change runs onChange and a submit onSubmit.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class UIInput : MonoBehaviour
{
	public enum Validation
	{
		None,
		Alphanumeric,
	}

	public static UIInput current;
	static UIInput selection;

	public UILabel label;
	public Validation validation = Validation.None;
	public List<EventDelegate> onSubmit = new List<EventDelegate>();
	public List<EventDelegate> onChange = new List<EventDelegate>();

	string mValue = "";
	string mDefaultText = "";

	public string defaultText
	{
		get { return mDefaultText; }
		set { mDefaultText = value ?? ""; UpdateLabel(); }
	}

	public string value
	{
		get { return mValue; }
		set
		{
			string val = Validate(value ?? "");
			if (mValue == val) return;
			mValue = val;
			UpdateLabel();
			Run(onChange);
		}
	}

	public string text
	{
		get { return value; }
		set { this.value = value; }
	}

	public bool isSelected
	{
		get { return selection == this; }
		set
		{
			if (value) selection = this;
			else if (selection == this) selection = null;
		}
	}

	/// <summary>
	/// Hands the value to the onSubmit delegates, when the field is submitted.
	/// </summary>
	void OnSubmit()
	{
		Run(onSubmit);
	}

	void Run(List<EventDelegate> list)
	{
		UIInput previous = current;
		current = this;
		EventDelegate.Execute(list);
		current = previous;
	}

	void UpdateLabel()
	{
		if (label != null) label.text = string.IsNullOrEmpty(mValue) ? mDefaultText : mValue;
	}

	string Validate(string text)
	{
		if (validation == Validation.None) return text;
		StringBuilder sb = new StringBuilder(text.Length);
		foreach (char ch in text)
		{
			if ((ch >= 'a' && ch <= 'z') || (ch >= 'A' && ch <= 'Z') || (ch >= '0' && ch <= '9')) sb.Append(ch);
		}
		return sb.ToString();
	}
}
