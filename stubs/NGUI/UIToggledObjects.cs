// Stand-in for NGUI's UIToggledObjects: shows its objects while its toggle is on.
using System.Collections.Generic;
using UnityEngine;

public class UIToggledObjects : MonoBehaviour
{
	public List<GameObject> activate = new List<GameObject>();

	UIToggle mToggle;

	void Awake()
	{
		mToggle = GetComponent<UIToggle>();
		if (mToggle != null) EventDelegate.Add(mToggle.onChange, Toggle);
	}

	void Toggle()
	{
		if (!enabled) return;
		for (int i = 0; i < activate.Count; ++i)
		{
			if (activate[i] != null) activate[i].SetActive(mToggle.value);
		}
	}
}
