using UnityEngine;

/// <summary>
/// Help invite row: avatar, name, level, time and text labels, challenge object and expired object.
/// </summary>
public class XDataMistyInstHelpListItem : MonoBehaviour
{
    /// <summary>
    /// 头像容器
    /// </summary>
    public UnityEngine.GameObject IconObj;

    /// <summary>
    /// 昵称标签
    /// </summary>
    public UILabel NameLabel;

    /// <summary>
    /// 等级标签
    /// </summary>
    public UILabel LevelLabel;

    /// <summary>
    /// 时间标签
    /// </summary>
    public UILabel TimeLabel;

    /// <summary>
    /// 邀请文本标签
    /// </summary>
    public UILabel DescLabel;

    /// <summary>
    /// 挑战按钮容器
    /// </summary>
    public UnityEngine.GameObject ChallengeObj;

    /// <summary>
    ///  失效容器
    /// </summary>
    public UnityEngine.GameObject TimeOutObj;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    // Use this for initialization
    void Start()
    {
    }

    /// <summary>
    /// Public so it can be wired as a click target.
    /// </summary>
    public void OnHelpClick()
    {

    }
}
