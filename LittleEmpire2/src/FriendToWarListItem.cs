/*
 * A row of up to four friend hero cards cloned from one template. Awake seeds the slot array with
 * the template as the first slot. InitiateByData creates any missing clone when needed, spacing
 * the cards 216 units apart, fills one card per list entry and hides the rest.
 */
using rpc;
using System;
using System.Collections.Generic;
using UnityEngine;

public class FriendToWarListItem : MonoBehaviour
{
	public GameObject ItemObj;

	private GameObject[] items;

	private void InitiateByData(object data)
	{
		List<PBCrusadeFriendMessage.FriendHero> list = (List<PBCrusadeFriendMessage.FriendHero>)data;
		for (int i = 0; i < this.items.Length; i++)
		{
			if (this.items[i] == null)
			{
				GameObject clone = UnityEngine.Object.Instantiate(this.ItemObj) as GameObject;
				clone.transform.parent = base.transform;
				// For example, slot 2 is placed at the template's x plus 432, with y and z at 0.
				clone.transform.localPosition = new Vector3(this.ItemObj.transform.localPosition.x + (float)(i * 216), 0f, 0f);
				clone.transform.localScale = new Vector3(1f, 1f, 1f);
				this.items[i] = clone;
			}
			// Entries past the fourth are ignored, and slots with no entry are hidden.
			if (i < list.Count)
			{
				this.items[i].SetActive(true);
				this.items[i].GetComponent<FriendToWarItem>().InitFriendItem(list[i]);
			}
			else
			{
				this.items[i].SetActive(false);
			}
		}
	}

	private void Awake()
	{
		XDataFriendToWarListItem component = base.GetComponent<XDataFriendToWarListItem>();
		if (component != null)
		{
			this.enabled = component.enabled;
			this.ItemObj = component.ItemObj;
		}
		// The template itself fills slot 0, so it is reused and only slots 1 to 3 are cloned.
		this.items = new GameObject[]
		{
			this.ItemObj,
			null,
			null,
			null
		};
	}
}
