/*
 * Fills a UIGrid with copies of a template icon sprite, each with its own count. AddItem sets the
 * count label, clones the template under the grid and names the copy's sprite. RemoveAllItems
 * destroys the copies, and UpdateGridLayout repositions the grid. Start sets square cells from
 * this object's own sprite height.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.Components
{
    public class ItemScrollView : MonoBehaviour
    {
        /// <summary>
        /// 中间层，使用grid对齐显示物品
        /// </summary>
        public UIGrid Grid;

        /// <summary>
        /// 待显示物品ICON
        /// </summary>
        public UISprite ItemSprite;

        /// <summary>
        /// 物品数量标签
        /// </summary>
        public UILabel countLabel;

        /// <summary>
        /// 显示所有物品
        /// </summary>
        private List<GameObject> itemObjectList = new List<GameObject>();

        // Use this for initialization
        void Start()
        {
            UISprite emptySprite = this.GetComponent<UISprite>();

            // Example: a height of 40 gives 60 by 60 cells.
            Grid.cellWidth = Grid.cellHeight = emptySprite.height * 1.5f;

            // AddItem does not reposition; the grid is laid out only here and through
            // UpdateGridLayout.
            UpdateGridLayout();
        }

        /// <summary>
        /// 增加物品条目
        /// </summary>
        /// <param name="spriteName">物品icon</param>
        /// <param name="count">物品数量</param>
        public void AddItem(string spriteName, int count)
        {
            // The template's count label is set before copying, so each copy carries its own count.
            countLabel.text = count.ToString();
            GameObject Object = GameObject.Instantiate(ItemSprite.gameObject) as GameObject;
            // The template can stay hidden, because each copy is switched on.
            Object.SetActive(true);
            Object.transform.parent = this.Grid.transform;
            // Reset after parenting, so every copy starts at the grid origin with unit scale until
            // Reposition places it.
            Object.transform.localScale = Vector3.one;
            Object.transform.localPosition = Vector3.zero;
            Object.transform.localRotation = Quaternion.identity;

            itemObjectList.Add(Object);

            UISprite objectSprite = Object.GetComponent<UISprite>();

            objectSprite.spriteName = spriteName;
        }

        /// <summary>
        /// 清除所有添加物品
        /// </summary>
        public void RemoveAllItems()
        {
            foreach (GameObject Item in itemObjectList)
            {
                GameObject.Destroy(Item);
            }
            // Destroy takes effect at the end of the frame, so a Reposition in the same frame can
            // still see the old copies.
            itemObjectList.Clear();
        }

        /// <summary>
        /// 更新填充物品
        /// </summary>
        public void UpdateGridLayout()
        {
            Grid.Reposition();
        }

		void Awake()
		{
			XDataItemScrollView component = this.GetComponent<XDataItemScrollView>();
			if (component != null)
			{
				this.enabled = component.enabled;
				
				this.Grid = component.Grid;
				this.ItemSprite = component.ItemSprite;
				this.countLabel = component.countLabel;
			}
		}
    }
}
