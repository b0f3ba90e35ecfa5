/*
 * Lays out up to two friends side by side in one list row and passes each entry to its own
 * FriendItem.
 */
using System.Collections.Generic;
using LittleEmpire2.GameLogic.DataSystem;
using UnityEngine;

public class FriendItemGroup : MonoBehaviour
{
	public FriendItem[] Items;

	private void Start()
	{
	}

	private void Update()
	{
	}

	/// <summary>
	/// data must be a List&lt;FriendInfo&gt;. Two entries fill both items, and one entry hides the
	/// second. Any other count leaves both items shown with their previous contents.
	/// </summary>
	private void InitiateByData(object data)
	{
		List<FriendInfo> list = (List<FriendInfo>)data;
		this.Items[0].gameObject.SetActive(true);
		this.Items[1].gameObject.SetActive(true);
		if (list.Count == 2)
		{
			this.Items[0].InitFriendItem(list[0]);
			this.Items[1].InitFriendItem(list[1]);
		}
		else if (list.Count == 1)
		{
			this.Items[0].InitFriendItem(list[0]);
			this.Items[1].gameObject.SetActive(false);
		}
	}

	private void Awake()
	{
		XDataFriendItemGroup component = base.GetComponent<XDataFriendItemGroup>();
		if (component != null)
		{
			this.enabled = component.enabled;
			// Builds Items from the XData array, reusing the FriendItem on each object or adding
			// one. Null entries in the array stay null here.
			this.Items = new FriendItem[component.Items.Length];
			for (int i = 0; i < component.Items.Length; i++)
			{
				if (component.Items[i] != null)
				{
					this.Items[i] = component.Items[i].gameObject.GetComponent<FriendItem>();
					if (this.Items[i] == null)
					{
						this.Items[i] = component.Items[i].gameObject.AddComponent<FriendItem>();
					}
				}
			}
		}
	}
}
