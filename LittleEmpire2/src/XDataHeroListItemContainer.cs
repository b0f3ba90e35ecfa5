using UnityEngine;

/// <summary>
/// Holds the row templates for hero, soul, divider, rune and blank slot, plus the background
/// widget.
/// </summary>
public class XDataHeroListItemContainer : MonoBehaviour
{
    /// <summary>
    /// 英雄模版
    /// </summary>
    public UnityEngine.GameObject HeroItem;
    /// <summary>
    /// 魂魄模版
    /// </summary>
    public UnityEngine.GameObject SoulItem;
    /// <summary>
    /// 分割线模版
    /// </summary>
    public UnityEngine.GameObject SpliteItem;

    /// <summary>
    /// 符文
    /// </summary>
    public UnityEngine.GameObject GoRuneItem;
	
	/// <summary>
	/// 空余阵位空白格子
	/// </summary>
	public UnityEngine.GameObject GoBlankItem;

    /// <summary>
    /// Background widget for the list.
    /// </summary>
    public UIWidget WdBackground;

    void Awake()
    {
        // Registered under its type name on wake.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
