/*
 * Fills a fixed set of RuneChooseItem slots from a list of rune ids, hiding unused slots. The slot
 * array can come from a sibling XDataRuneChooseItemContainer component in Awake.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RuneChooseItemContainer : MonoBehaviour
{
	public GameObject[] Items;

	private void InitiateByData(object data)
	{
		// The data argument must be a List of int.
		List<int> list = (List<int>)data;
		for (int i = 0; i < this.Items.Length; i++)
		{
			if (i < list.Count)
			{
				this.Items[i].SetActive(true);
				this.Items[i].GetComponent<RuneChooseItem>().RefreshChooseItem(list[i]);
			}
			else
			{
				this.Items[i].SetActive(false);
			}
		}
		// Turning the object off and on again runs OnDisable and OnEnable on it and its children
		// after the slots change.
		base.gameObject.SetActive(false);
		base.gameObject.SetActive(true);
	}

	private void Awake()
	{
		XDataRuneChooseItemContainer component = base.GetComponent<XDataRuneChooseItemContainer>();
		if (component != null)
		{
			base.enabled = component.enabled;
			this.Items = component.Items;
			return;
		}
	}
}
