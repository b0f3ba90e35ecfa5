/*
 * Holds the main, attachment and favorite sprites and the sender, title and time labels of one
 * system mail row. Awake hands the game object to the CodeUpdateManager singleton under the class
 * name.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.FrameAssistantScript.Mail
{
    public class XDataSystemMailListItem : MonoBehaviour
    {
        public UISprite MainIcon;
        public UISprite AttachmentIcon;
        public UISprite FavoriteIcon;

        public UILabel SenderLabel;
        public UILabel TitleLabel;

        public UILabel DateTimeLabel;
        // Use this for initialization
        void Awake()
        {
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
        }
        void Start()
        {

        }
    }
}
