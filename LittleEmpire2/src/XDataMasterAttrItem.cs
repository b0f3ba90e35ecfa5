using UnityEngine;

/// <summary>
/// Attribute row with level name and value, attribute name and value, and an icon.
/// </summary>
public class XDataMasterAttrItem : MonoBehaviour
{
    /// <summary>
    /// 等级指向类型
    /// </summary>
    public UILabel LvName;

    /// <summary>
    /// 等级值
    /// </summary>
    public UILabel Lv;

    /// <summary>
    /// 属性名字
    /// </summary>
    public UILabel Name;

    /// <summary>
    /// 属性值
    /// </summary>
    public UILabel Val;

    /// <summary>
    /// 属性图标
    /// </summary>
    public UISprite Icon;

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
