using UnityEngine;

/// <summary>
/// Holds one friend row: name, alliance, level, VIP, head and frame sprites, send, sent, get and
/// delete buttons, and rank icon.
/// </summary>
public class XDataFriendItem : MonoBehaviour
{
    /// <summary>
    /// 玩家名字
    /// </summary>
    public UILabel Name;
    /// <summary>
    /// 联盟名字
    /// </summary>
    public UILabel AllianceName;
    /// <summary>
    /// 玩家等级
    /// </summary>
    public UILabel Lv;
    /// <summary>
    /// 玩家VIP等级
    /// </summary>
    public UILabel Vip;
    /// <summary>
    /// 玩家头像图标
    /// </summary>
    public UISprite HeadIcon;
    /// <summary>
    /// 头像背框
    /// </summary>
    public UISprite Border;
    /// <summary>
    /// 元素背景
    /// </summary>
    public UISprite Background;
    /// <summary>
    /// 等级背框
    /// </summary>
    public UISprite ActiveIcon;

    /// <summary>
    /// 发送按钮
    /// </summary>
    public UnityEngine.GameObject BtnSend;
    /// <summary>
    /// 已赠送按钮
    /// </summary>
    public UnityEngine.GameObject BtnHasSent;
    /// <summary>
    /// 领取按钮
    /// </summary>
    public UnityEngine.GameObject BtnGet;
    /// <summary>
    /// 删除按钮
    /// </summary>
    public UnityEngine.GameObject BtnDel;

    /// <summary>
    /// 排名
    /// </summary>
    public UISprite RankIcon;

    /// <summary>
    /// UserType is a plain int with no named values; the row's meaning depends on how callers set
    /// it.
    /// </summary>
    public int UserType;

    void Awake()
    {
        // Binds under the class name, so all friend rows share one key string.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    // Use this for initialization
    void Start()
    {
    }

	/// <summary>
	/// Public so an NGUI event or message target can reference it by name; renaming it breaks that
	/// link.
	/// </summary>
	public void OnAcceptClick()
	{

	}
}
