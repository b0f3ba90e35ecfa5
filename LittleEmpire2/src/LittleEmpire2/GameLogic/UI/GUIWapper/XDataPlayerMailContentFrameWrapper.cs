/*
 * Holds Inspector-assigned references to a mail view's labels, icons and reply button, and
 * registers its GameObject with CodeUpdateManager on Awake.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.GUIWapper
{
    public class XDataPlayerMailContentFrameWrapper : MonoBehaviour
    {
        public UILabel TitleLabel;
        public UILabel SenderLabel;
        public UILabel ContentLabel;
        public UILabel DateTimeLabel;
        public UISprite AvatarSprite;
        public UISprite FavoriteIcon;
        public UISprite VisitIcon;
        public GameObject ReplyButtonObj;

        void Awake()
        {
            // GetType().Name yields the runtime class name without its namespace.
            CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
        }

        void Start()
        {
        }
    }
}
