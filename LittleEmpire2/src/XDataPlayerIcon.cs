using UnityEngine;

/// <summary>
/// Player card with name, level and server labels, plus head, frame and background sprites.
/// </summary>
public class XDataPlayerIcon : MonoBehaviour
{
    /// <summary>
    /// 显示玩家名称
    /// </summary>
    public UILabel NameLabel;
    /// <summary>
    /// 显示玩家等级
    /// </summary>
    public UILabel LevelLabel;
    /// <summary>
    /// 服务器
    /// </summary>
    public UILabel ServerLabel;
    /// <summary>
    /// 玩家头像图标
    /// </summary>
    public UISprite Icon;
    /// <summary>
    /// 头像背框
    /// </summary>
    public UISprite Border;
    /// <summary>
    /// 元素背景
    /// </summary>
    public UISprite Background;

    void Awake()
    {
        // Registered under its type name on wake.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    // Use this for initialization
    void Start()
    {
    }
}
