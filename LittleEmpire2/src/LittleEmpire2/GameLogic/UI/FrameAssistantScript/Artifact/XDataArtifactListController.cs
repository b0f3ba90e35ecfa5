/*
 * Stores serialized settings for an artifact list: which kinds to show, a quality range, a column
 * count, a sort mode, a selection container and a list item template; Awake binds the GameObject
 * to the CodeUpdateManager singleton.
 */
using UnityEngine;
using LittleEmpire2.Base.InfiniteList;
using view;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;

namespace LittleEmpire2.GameLogic.UI.FrameAssistantScript.Artifact
{
    /// <summary>
    /// 用于显示有名英雄列表左侧的列表界面。
    /// 使用外部实现的功能：
    /// 物品列表（英雄模块）干将列表
    /// 列表数据填充
    /// 列表项点击
    /// 断开动态引用
    /// </summary>
    public class XDataArtifactListController : MonoBehaviour
    {

        public bool ShowAdvanced;

        public bool ShowBasic;

        public bool ShowIngot = false;

        /// <summary>
        /// 列表条目
        /// </summary>
        public GameObject ListItemObj;

        public int QualityLowBound = 0;

        /// <summary>
        /// No initializer, so it defaults to 0, the same as QualityLowBound, unless a value is
        /// serialized on the object.
        /// </summary>
        public int QualityHighBound;

        public XDataEnhanceInputSelectionContainter selectionContainer;

        public bool HideEquipped = false;

        public int ColumnCount = 1;

        public SortModeEnum SortMode;

        void Awake()
        {
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
        }

        void Start()
        {
        }
    }
}
