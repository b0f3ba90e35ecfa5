/*
 * Holds Inspector-assigned references for a settings panel and registers the GameObject with
 * CodeUpdateManager on Awake. The references cover the open and close sprite pairs for music,
 * sound and send, the High, Mid and Low icons, the language controls, and the notification
 * buttons.
 */
using LittleEmpire2.GameLogic.UI;
using UnityEngine;



namespace LittleEmpire2.GameLogic.UI.GUIWapper
{
    public class XDataSettingFrameWrapper : MonoBehaviour
    {
        public UITable TabCtl;
        public UILabel Mail;
        public UISprite MusicOpen;
        public UISprite MusicClose;
        public UISprite SoundOpen;
        public UISprite SoundClose;
        public UISprite SendOpen;
        public UISprite SendClose;
        /// <summary>
        /// These three fields share one declaration, but each is still its own serialized
        /// reference.
        /// </summary>
        public UISprite HighIcon, MidIcon, LowIcon;
        public UILabel CurrentLanguageLabel;
        public GameObject BtnGameCenter;
        public GameObject LanguageSettingGroup;
        public GameObject GoUserRegister;

        public GameObject[] NotificationCheckButtons;
        public GameObject[] NotificationCheckObjs;
        void Awake()
        {
            CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
        }

        public void OnNotificationCheckButton()
        {
        }
     
        public void OnChangeLanguageButton()
        {
        }
    }
}
