/*
 * Virtualizes an NGUI scroll list, so only items near the viewport get a GameObject, each bound to
 * one entry of ListDataItems. Init stores the data and callback, then Update calls Validate every
 * frame. Validate seeds item 0, grows either end by one neighbour while the end item is visible,
 * and recycles an end item once the two outermost items on that side are hidden. Recycled items
 * wait in a small queue for reuse, and mItem1st and mItemEnd track the first and last entries of
 * ListPoolItems.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class UIScrollViewPool : MonoBehaviour
{
    public enum Direction
    {
		Left,
		Right,
        Top,
        Down,
    }
    public Direction ScrollDirection = Direction.Top;

	[HideInInspector]
	public List<PoolItemObject> ListPoolItems;
	[HideInInspector]
	public List<PoolItemData> ListDataItems;

    public GameObject GoPrefabItem;
    public GameObject GoPrefabItemParent;
    public UIScrollView LoopScrollView;
	public UIPanel Panel;

	[HideInInspector]
	public DelegateHandler OnItemInit;

	[HideInInspector]
	public delegate void DelegateHandler(PoolItemObject item, PoolItemData data);

    [SerializeField]
    [Header("Prefab Item Gap Distance")]
    public float ItemGapDistance;

    /// <summary>
    /// 打出日志
    /// </summary>
    public bool IsLogEnable = false;
    public SpringPanel.OnFinished OnFinished;
    public Vector3 ItemStartPos = Vector3.zero;
	
	PoolItemObject mItem1st;
	PoolItemObject mItemEnd;
	
	int mCountOfOnePage = 1;	// 一页内有多少Item
	
    void Awake()
    {
        if (GoPrefabItem == null || LoopScrollView == null || GoPrefabItemParent == null)
        {
            Debug.LogError("Missing Parameters");
        }
		
		// Top and Down scroll vertically, and Left and Right scroll horizontally; the direction
		// also decides which side AddToFront and AddToBack place new items on.
		switch(ScrollDirection)
		{
			case Direction.Top:
			case Direction.Down:
				LoopScrollView.movement = UIScrollView.Movement.Vertical;
				break;
			case Direction.Left:
			case Direction.Right:
				LoopScrollView.movement = UIScrollView.Movement.Horizontal;
				break;
		}
    }

    void Update()
    {
        if (gameObject.activeSelf)
        {
            Validate();
        }
    }
	
	bool all_invisible = true;
    void Validate()
    {
        // With no data this logs and returns, and because Update calls it each frame, the error
        // repeats every frame until Init supplies items.
        if(ListDataItems == null || ListDataItems.Count == 0)
        {
            Debug.LogError("Missing Parameters");
            return;
        }
		
		// This seeds the list with the item for index 0 at ItemStartPos; the other items then grow
		// from it, at most one per end per frame.
		if(ListPoolItems == null || ListPoolItems.Count == 0)
		{
			ListPoolItems = new List<PoolItemObject>();
			
			PoolItemObject item = GetPoolItem();
			InitPoolItem(item, 0, ListDataItems[0]);
			
			mItem1st = item;
			mItemEnd = item;
			
			ListPoolItems.Add(item);
			EventDelegate.Execute(item.onAdd);
		}
		all_invisible = true;
		for(int i=0; i<ListPoolItems.Count; ++i)
		{
			if(ListPoolItems[i].ItemWidget.isVisible)
			{
				all_invisible = false;
				break;
			}
		}
		// If no item is on screen, nothing is added or removed, so the list stays as it is until
		// scrolling brings an item back into view.
		if(all_invisible)
		{
			return;
		}
		
		if(mItem1st.ItemWidget.isVisible)
		{
			if(mItem1st.ItemIndex > 0)
			{
				PoolItemObject newItem = GetPoolItem();
				
				int newIndex = mItem1st.ItemIndex - 1;
				AddToFront(mItem1st, newItem, newIndex, ListDataItems[newIndex]);
				mItem1st = newItem;
				
				ListPoolItems.Insert(0, newItem);
				EventDelegate.Execute(newItem.onAdd);
			}
		}
		else
		{
			// This needs at least mCountOfOnePage + 1 (currently 2) items with both front items
			// hidden, so the first item is recycled only after its neighbour is also out of view,
			// which leaves one hidden buffer item.
			if(ListPoolItems.Count >= mCountOfOnePage + 1 &&
				!ListPoolItems[0].ItemWidget.isVisible && !ListPoolItems[1].ItemWidget.isVisible)
			{
				EventDelegate.Execute(mItem1st.onRemove);
				ListPoolItems.Remove(mItem1st);
				PutPoolItemToPool(mItem1st);
            	mItem1st = ListPoolItems[0];
			}
		}
		
		if(mItemEnd.ItemWidget.isVisible)
		{
			if(mItemEnd.ItemIndex < ListDataItems.Count - 1)
			{
				PoolItemObject newItem = GetPoolItem();
				int newIndex = mItemEnd.ItemIndex + 1;
				AddToBack(mItemEnd, newItem, newIndex, ListDataItems[newIndex]);
				mItemEnd = newItem;
				
				ListPoolItems.Add(newItem);
				EventDelegate.Execute(newItem.onAdd);
			}
		}
		else
		{
			// This mirrors the front case: the last item is recycled only when it and the item
			// before it are both hidden.
			if(ListPoolItems.Count >= mCountOfOnePage + 1 &&
				!ListPoolItems[ListPoolItems.Count - 1].ItemWidget.isVisible && 
				!ListPoolItems[ListPoolItems.Count - 2].ItemWidget.isVisible)
			{
				EventDelegate.Execute(mItemEnd.onRemove);
				ListPoolItems.Remove(mItemEnd);
				PutPoolItemToPool(mItemEnd);
            	mItemEnd = ListPoolItems[ListPoolItems.Count - 1];
			}
		}
    }
	
	public void Init(List<PoolItemData> datas, DelegateHandler callback)
	{
		// The list is kept by reference, so Clean later empties the caller's own list.
		ListDataItems = datas;
		OnItemInit = callback;
		Validate();
	}
	
	public void Clean()
	{
		if(ListDataItems != null)
		{
			ListDataItems.Clear();
		}
		if(ListPoolItems != null)
		{
			ListPoolItems.Clear();
		}
		if(QueuePoolItems != null)
		{
			QueuePoolItems.Clear();
		}
		if(LoopScrollView != null)
		{
			LoopScrollView.transform.localPosition = Vector3.zero;;
		}
		if(Panel != null)
		{
			Panel.clipOffset = Vector2.zero;
		}
	}
	
	

	// ———————————————————————————————————— Private Code

    void InitPoolItem(PoolItemObject item, int index, PoolItemData data)
    {
        Log("--> InitPoolItem:  index:" + index);
        item.ItemIndex = index;

        if (OnItemInit != null)
        {
            OnItemInit(item, data);
        }
        // Every item starts at ItemStartPos; AddToFront and AddToBack then move it next to its
        // neighbour.
        item.ItemWidget.transform.localPosition = ItemStartPos;
    }

    void AddToFront(PoolItemObject preItem, PoolItemObject newItem, int newIndex, PoolItemData newData)
    {
        Log("--> AddToFront:  newIndex:" + newIndex);
        // The init callback runs before the offset is computed, so any size it sets on the widget
        // is used for spacing.
        InitPoolItem(newItem, newIndex, newData);

        if (LoopScrollView.movement == UIScrollView.Movement.Vertical)
        {
            // Centres sit half of each height plus the gap apart; e.g. heights 100 and 80 with gap
            // 10 give 50 + 10 + 40 = 100. For Top the earlier item goes above, and for Down it
            // goes below.
            float dis = preItem.ItemWidget.height * 0.5f + ItemGapDistance + newItem.ItemWidget.height * 0.5f;

            if (ScrollDirection == Direction.Down)
            {
                dis *= -1;
            }
            newItem.ItemWidget.transform.localPosition =
                preItem.ItemWidget.cachedTransform.localPosition +
                new Vector3(0, dis, 0);
        }
        else
        {
            float dis = preItem.ItemWidget.width * 0.5f + ItemGapDistance + newItem.ItemWidget.width * 0.5f;
            if (ScrollDirection == Direction.Right)
            {
                dis *= -1;
            }
            newItem.ItemWidget.transform.localPosition =
                preItem.ItemWidget.cachedTransform.localPosition +
                new Vector3(dis, 0, 0);
        }
    }

    void AddToBack(PoolItemObject backItem, PoolItemObject newItem, int newIndex, PoolItemData newData)
    {
        Log("--> AddToBack:  newIndex:" + newIndex);
        InitPoolItem(newItem, newIndex, newData);

        if (LoopScrollView.movement == UIScrollView.Movement.Vertical)
        {
            // This is subtracted, so back items go below for Top and above for Down.
            float dis = backItem.ItemWidget.height * 0.5f + ItemGapDistance + newItem.ItemWidget.height * 0.5f;
            if (ScrollDirection == Direction.Down)
            {
                dis *= -1;
            }
            newItem.ItemWidget.transform.localPosition =
                backItem.ItemWidget.cachedTransform.localPosition -
                new Vector3(0, dis, 0);
        }
        else
        {
            float dis = backItem.ItemWidget.width * 0.5f + ItemGapDistance + newItem.ItemWidget.width * 0.5f;
            // Horizontally, Right places back items further right and earlier items to the left,
            // and Left reverses both.
            if (ScrollDirection == Direction.Left)
            {
                dis *= -1;
            }
            newItem.ItemWidget.transform.localPosition =
                backItem.ItemWidget.cachedTransform.localPosition +
                new Vector3(dis, 0, 0);
        }
    }

    Queue<PoolItemObject> QueuePoolItems = new Queue<PoolItemObject>();

    PoolItemObject CreatePoolItem()
    {
        Log("--> GetPoolItem:");

        GameObject o = NGUITools.AddChild(GoPrefabItemParent, GoPrefabItem);
        UIWidget w = o.GetComponent<UIWidget>();

        PoolItemObject item = new PoolItemObject();
        item.ItemWidget = w;
        o.SetActive(true);

        return item;
    }

    PoolItemObject GetPoolItem()
    {
        Log("--> GetPoolItem:");

        PoolItemObject item = null;
        if (QueuePoolItems.Count <= 0)
        {
            item = CreatePoolItem();
        }
        else
        {
            item = QueuePoolItems.Dequeue();
        }

        item.ItemWidget.gameObject.SetActive(true);
        return item;
    }

    void PutPoolItemToPool(PoolItemObject item)
    {
        Log("--> PutPoolItemToPool:");

        // At most three hidden items are kept for reuse; any item returned after that has
        // onDestory run and its GameObject destroyed immediately.
        if (QueuePoolItems.Count >= 3)
        {
            EventDelegate.Execute(item.onDestory);
            DestroyImmediate(item.ItemWidget.gameObject);
            return;
        }
        // Index -1 marks a pooled item as unbound until InitPoolItem assigns its next index.
        item.ItemIndex = -1;
        item.ItemWidget.gameObject.SetActive(false);
        QueuePoolItems.Enqueue(item);
    }

    void Log(System.Object msg)
    {
        if (IsLogEnable)
        {
            Debug.Log(msg);
        }
    }
}
