using UnityEngine;

/// <summary>
/// Hero imprint card: name, icons, quality, star, breakthrough, fragment progress text and bar,
/// recruit hint and effects.
/// </summary>
public class XDataHeroImprintItem : MonoBehaviour
{
    /// <summary>
    /// 主公名称
    /// </summary>
    public UILabel Name;

    /// <summary>
    /// 主公名称图标
    /// </summary>
    public UISprite Icon;

    /// <summary>
    /// 品质图标的背框图标
    /// </summary>
    public UISprite Quality;

    /// <summary>
    /// 品质框
    /// </summary>
    public UISprite SpTexture;

    /// <summary>
    /// 类型图标
    /// </summary>
    public UISprite TypeIcon;

    /// <summary>
    /// 星
    /// </summary>
    public UISprite Star;

    /// <summary>
    /// 突破矛
    /// </summary>
    public GameObject BreakStar;
    /// <summary>
    /// 碎片进度显示文字
    /// </summary>
    public UILabel numOnBar;

    /// <summary>
    /// 碎片进度条
    /// </summary>
    public XDataProgressBarView ProgressBar;

    /// <summary>
    /// 可以招募提示
    /// </summary>
    public GameObject CanRecuritText;

    /// <summary>
    /// 魂变为武将特效节点
    /// </summary>
    public GameObject SoulToHero;

    /// <summary>
    /// Extra effect node, separate from the SoulToHero effect.
    /// </summary>
    public UnityEngine.GameObject GoEffect;

    void Awake()
    {
        // Registered under its type name on wake.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
