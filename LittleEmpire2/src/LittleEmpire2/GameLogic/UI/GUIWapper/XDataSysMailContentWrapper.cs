/*
 * Holds the widget references that SysMailContentWrapper.Awake copies one by one when this
 * component sits on the same object, along with its enabled state; only the public fields take
 * part in that copy.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.GUIWapper
{
    [CustomCs(typeof(SysMailContentWrapper))]
    public class XDataSysMailContentWrapper : MonoBehaviour
    {
        public UILabel TitleLabel;
        public UILabel FromLabel;
        public UILabel DateLabel;
        public UILabel ContentLabel;
        public UILabel AttachmentStatusMsgLabel;
        public UISprite FavoriteIcon;
        public GameObject AttachmentItemObj;
        public GameObject AttachmentGrid;
        public GameObject AttachmentView;
        public GameObject ObtainBtn;
        public UIPanel ContentPanel;
        public UISprite ContentFrame;
        public UISprite Icon;
        private GameObject AttachmentSimpleItemObj;
        private GameObject AttachmentSimpleGrid;
    }
}
