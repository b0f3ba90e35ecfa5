/*
 * Holds the sprites and labels of one battle report row: main, favorite and friendship icons, the
 * level, name, alliance and location labels, and the result, score, time and detail-button
 * widgets. Awake registers the game object with the CodeUpdateManager singleton.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.FrameAssistantScript.Mail
{
    public class XDataBattleReportListItem : MonoBehaviour 
    {
        public UISprite MainIcon;
        public UISprite FavoriteIcon;
        public UISprite FriendshipIcon;

        public UILabel LevelLabel;

        public UILabel NameLabel;
        public UILabel AllianceLabel;
        public UILabel LocationLabel;
        
        public UISprite ResultIcon;
        public UILabel ScoreLabel;
        public UILabel DateTimeLabel;

        public UISprite DetailButton;
	    // Use this for initialization
        void Awake()
        {
            // The bind key comes from GetType().Name, so renaming the class changes the key passed
            // here.
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
        }
	    void Start () 
        {
	
	    }
    }
}
