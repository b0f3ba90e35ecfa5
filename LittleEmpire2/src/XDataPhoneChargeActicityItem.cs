using UnityEngine;

/// <summary>
/// 手机充值应用性激活活动条目容器
/// </summary>
public class XDataPhoneChargeActicityItem : MonoBehaviour
{
    /// <summary>
    /// 功能按钮
    /// </summary>
    public GameObject FunButton;

    /// <summary>
    /// 按钮文本
    /// </summary>
    public UILabel ButtonText;

    /// <summary>
    /// 标题
    /// </summary>
    public UILabel Title;

    /// <summary>
    /// 第一推广文本描述
    /// </summary>
    public UILabel FirstDesc;

    /// <summary>
    /// 第二推广文本描述
    /// </summary>
    public UILabel SecondDesc;

    void Awake()
    {
        // Holds the action button, button text, title and two description labels; registered under
        // its type name on wake.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    // Use this for initialization
    void Start()
    {
    }
}
