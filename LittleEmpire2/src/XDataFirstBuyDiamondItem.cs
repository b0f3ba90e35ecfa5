using UnityEngine;

/// <summary>
/// Icon, name, price and diamond labels for one first-purchase diamond entry.
/// </summary>
public class XDataFirstBuyDiamondItem : MonoBehaviour
{
    /// <summary>
    /// 图标
    /// </summary>
    public UISprite Icon;
    /// <summary>
    /// 名称
    /// </summary>
    public UILabel Name;
    /// <summary>
    /// 金额
    /// </summary>
    public UILabel Money;

    /// <summary>
    /// Diamond shows the diamond amount separately from the Money price label.
    /// </summary>
    public UILabel Diamond;

    void Awake()
    {
        // Binds under the class name; a rename changes the key.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    // Use this for initialization
    void Start()
    {
    }
}
