using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace LittleEmpire2.Base.InfiniteList
{
    /// <summary>
    /// A list built from data: one copy of itemPrefab under table for each entry of the data list,
    /// each told its entry through InitiateByData (or PushData, as some rows name it).
    /// </summary>
    public class InfiniteListPopulator : MonoBehaviour
    {
        public delegate void InfiniteItemIsClicked(int itemDataIndex);

        /// <summary>
        /// Raised with the index in the data list of the item that was clicked.
        /// </summary>
        public event InfiniteItemIsClicked InfiniteItemIsClickedEvent;

        public UITable table;
        public UIScrollView draggablePanel;
        public Transform itemPrefab;

        private ArrayList dataList = new ArrayList();
        private List<Transform> items = new List<Transform>();

        void Awake()
        {
            XDataInfiniteListPopulator xData = GetComponent<XDataInfiniteListPopulator>();
            if (xData != null)
            {
                enabled = xData.enabled;
                table = xData.table;
                draggablePanel = xData.draggablePanel;
                itemPrefab = xData.itemPrefab;
            }
        }

        /// <summary>
        /// Rebuilds the list from inDataList, every item from the first (inStartIndex is the item that
        /// the list is scrolled to, not its first); inSectionsIndices names the section headers, which
        /// this list does not draw.
        /// </summary>
        public void InitTableView(ArrayList inDataList, int inStartIndex = 0, List<string> inSectionsIndices = null)
        {
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i] != null)
                {
                    Destroy(items[i].gameObject);
                }
            }
            items.Clear();
            dataList = inDataList != null ? inDataList : new ArrayList();
            if (itemPrefab == null)
            {
                return;
            }
            Transform parent = table != null ? table.transform : transform;
            for (int i = 0; i < dataList.Count; i++)
            {
                GameObject item = NGUITools.AddChild(parent.gameObject, itemPrefab.gameObject);
                item.name = itemPrefab.name + i;
                item.SetActive(true);
                items.Add(item.transform);
                int dataIndex = i;
                UIEventListener.Get(item).onClick = go => OnItemClicked(dataIndex);
                item.SendMessage("InitiateByData", dataList[i], SendMessageOptions.DontRequireReceiver);
                item.SendMessage("PushData", dataList[i], SendMessageOptions.DontRequireReceiver);
            }
            if (table != null)
            {
                table.Reposition();
            }
        }

        /// <summary>
        /// Puts data in the list at index and tells the item that shows it, if that item is built.
        /// </summary>
        public void RefreshItem(object data, int index)
        {
            if (index < 0 || index >= dataList.Count)
            {
                return;
            }
            dataList[index] = data;
            if (index < items.Count && items[index] != null)
            {
                items[index].SendMessage("InitiateByData", data, SendMessageOptions.DontRequireReceiver);
                items[index].SendMessage("PushData", data, SendMessageOptions.DontRequireReceiver);
            }
        }

        private void OnItemClicked(int dataIndex)
        {
            if (InfiniteItemIsClickedEvent != null)
            {
                InfiniteItemIsClickedEvent(dataIndex);
            }
        }
    }
}
