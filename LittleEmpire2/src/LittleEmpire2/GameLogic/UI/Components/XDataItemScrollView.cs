using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.Components
{
    /// <summary>
    /// 物品滚动显示复合体挂载的组件。
    /// </summary>
    public class XDataItemScrollView : MonoBehaviour
    {
        /// <summary>
        /// RewardGrid element
        /// </summary>
        public UIGrid Grid;
        
        /// <summary>
        /// ItemSprite element
        /// </summary>
        public UISprite ItemSprite;

        /// <summary>
        /// CountLabel element
        /// </summary>
        public UILabel countLabel;

        void Awake()
        {
            // Binds on wake before the empty Start runs.
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
        }

        // Use this for initialization
        void Start ()
        {    
        }
    }
}
