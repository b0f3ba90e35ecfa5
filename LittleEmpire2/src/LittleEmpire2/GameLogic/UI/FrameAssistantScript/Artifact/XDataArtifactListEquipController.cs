/*
 * Keeps the list settings of XDataArtifactListController without the show flags: item template,
 * quality range, selection container, hide-equipped flag, columns and sort mode, bound to
 * CodeUpdateManager on Awake.
 */
using UnityEngine;
using LittleEmpire2.Base.InfiniteList;
using view;
using LittleEmpire2.GameLogic.DataSystem;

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
    public class XDataArtifactListEquipController : MonoBehaviour
    {

        public GameObject ListItemObj;

        public int QualityLowBound = 0;

        public int QualityHighBound;

        public XDataEnhanceInputSelectionContainter selectionContainer;

        public bool HideEquipped = false;

        /// <summary>
        /// Starts at 1 column unless a different value is serialized.
        /// </summary>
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
