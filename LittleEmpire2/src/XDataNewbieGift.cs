using UnityEngine;

/// <summary>
/// Holds the panel title, item template and effect node.
/// </summary>
public class XDataNewbieGift : MonoBehaviour
{
    /// <summary>
    /// 面板标题
    /// </summary>
    public UILabel LabTitle;

    /// <summary>
    /// 模板
    /// </summary>
    public UnityEngine.GameObject GoLotteryItem;

    /// <summary>
    /// 特效
    /// </summary>
    public UnityEngine.GameObject GoEffect;

    void Awake()
    {
        // Registered under its type name on wake.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
