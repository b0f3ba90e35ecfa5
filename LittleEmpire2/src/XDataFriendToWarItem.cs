using UnityEngine;

/// <summary>
/// One row in the list of friends' heroes to take into battle: player info, hero icon, quality and
/// star sprites, selection marker, and the recruited, recruit and delete buttons.
/// </summary>
public class XDataFriendToWarItem : MonoBehaviour
{
    /// <summary>
    /// 名字
    /// </summary>
    public UILabel Name;
    /// <summary>
    /// 等级
    /// </summary>
    public UILabel Lv;
    /// <summary>
    /// VIP等级
    /// </summary>
    public UILabel Vip;
    /// <summary>
    /// 力量排名
    /// </summary>
    public UILabel PowerRank;

    /// <summary>
    /// 英雄图标
    /// </summary>
    public UISprite HeroIcon;
    /// <summary>
    /// 英雄图标背景
    /// </summary>
    public UISprite HeadBack;
    /// <summary>
    /// 背框
    /// </summary>
    public UISprite Border;

    /// <summary>
    /// 品质图标
    /// </summary>
    public UISprite PinZhi;
    /// <summary>
    /// 星级图标
    /// </summary>
    public UISprite Star;

    /// <summary>
    /// 选中图标
    /// </summary>
    public UnityEngine.GameObject Sel;

    /// <summary>
    /// 已招募按钮
    /// </summary>
    public UnityEngine.GameObject BtnHasSent;
    /// <summary>
    /// 招募按钮
    /// </summary>
    public UnityEngine.GameObject BtnGet;
    /// <summary>
    /// 删除按钮
    /// </summary>
    public UnityEngine.GameObject BtnDel;

    void Awake()
    {
        // Binds under the class name, so renaming this type changes the lookup key used by the
        // manager.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    // Use this for initialization
    void Start()
    {
    }
}
