/*
 * Holds inspector-assigned labels, sprites, a panel and GameObjects, and registers its GameObject
 * with the CodeUpdateManager singleton in Awake.
 */
namespace LittleEmpire2.GameLogic.UI.GUIWapper
{
    using UnityEngine;

    public class XDataSysMailContentWrapper : MonoBehaviour
    {
        /// <summary>
        /// Passes GetType().Name, the runtime class name rather than a fixed string, along with
        /// this GameObject.
        /// </summary>
        private void Awake()
        {
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
        }

        private void Start()
        {
        }

        public UILabel TitleLabel;
        public UILabel FromLabel;
        public UILabel DateLabel;
        public UILabel ContentLabel;
        public UILabel AttachmentStatusMsgLabel;
        public UISprite FavoriteIcon;
        public GameObject AttachmentItemObj;
        public GameObject AttachmentGrid;
        public GameObject AttachmentView;
        public UIPanel ContentPanel;
        public UISprite ContentFrame;
        public GameObject ObtainBtn;
        public UISprite Icon;
    }
}
