// Stand-in for NGUI's UIToggledObjects: shows and hides objects as its toggle turns on and off.
using System.Collections.Generic;
using UnityEngine;

public class UIToggledObjects : MonoBehaviour
{
	public List<GameObject> activate = new List<GameObject>();
	public List<GameObject> deactivate = new List<GameObject>();

	void Awake()
	{
		UIToggle toggle = GetComponent<UIToggle>();
		if (toggle != null) EventDelegate.Add(toggle.onChange, Toggle);
	}

	public void Toggle()
	{
		bool val = UIToggle.current != null ? UIToggle.current.value : true;
		if (!enabled) return;
		for (int i = 0; i < activate.Count; ++i)
		{
			if (activate[i] != null) activate[i].SetActive(val);
		}
		for (int i = 0; i < deactivate.Count; ++i)
		{
			if (deactivate[i] != null) deactivate[i].SetActive(!val);
		}
	}
}
