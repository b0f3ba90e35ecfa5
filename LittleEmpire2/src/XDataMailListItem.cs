/*
 * Holds the widgets of one mail row, with a type that picks system, friend or battle mail: mail,
 * attachment, star, avatar and battle sprites, title, sender and time labels, and victory and lose
 * objects. Awake registers it with the CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataMailListItem : MonoBehaviour
{
    /// <summary>
    /// The implicit values 0 to 2 are what get saved, so reordering or inserting members changes
    /// the type of existing rows.
    /// </summary>
    public enum ItemType
    {
        SystemMail,
        FriendMail,
        BattleMail,
    }

    public ItemType itemType;
    public UISprite MailIcon;
    public UISprite AttachmentIcon;
    public UISprite StarIcon;

    public UISprite AvatarIcon;
    public UISprite BattleIcon;

    public UILabel TitleLabel;
    public UILabel FromLabel;
    
    public GameObject Victory;
    public GameObject Lose;

    public UILabel DateTimeLabel;


	// Use this for initialization
	void Awake () 
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
	void Start () 
    {

	}
}
