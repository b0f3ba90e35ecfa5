using UnityEngine;

/// <summary>
/// Holds the gem synthesis view: count, cost, target and cost icons, before and after gem names and
/// attributes, gold, the chosen count, and the gem config.
/// </summary>
public class XDataGemSynthesisController : MonoBehaviour
{
    /// <summary>
    /// 数量标签
    /// </summary>
    public UILabel SynthesisNumLabel;

    /// <summary>
    /// 花费数量标签
    /// </summary>
    public UILabel CostNumLabel;

    /// <summary>
    /// 目标图标
    /// </summary>
    public UISprite TargetIcon;

    /// <summary>
    /// 花费图标
    /// </summary>
    public UISprite CostIcon;

    /// <summary>
    /// 源宝石
    /// </summary>
    public UILabel BeforeNameLabel;

    /// <summary>
    /// 目标宝石
    /// </summary>
    public UILabel AfterNameLabel;

    /// <summary>
    /// 源属性名称
    /// </summary>
    public UILabel BeforeAttLabel;

    /// <summary>
    /// 目标属性名称
    /// </summary>
    public UILabel AfterAttLabel;

    /// <summary>
    /// 源属性数值
    /// </summary>
    public UILabel BeforeAttNumberLabel;

    /// <summary>
    /// 目标属性数值
    /// </summary>
    public UILabel AfterAttNumberLabel;

    /// <summary>
    /// 金币
    /// </summary>
    public UILabel GoldLabel;

    /// <summary>
    /// 数量
    /// </summary>
    public int synthesisNum = 1;

    /// <summary>
    /// 合成宝石配置
    /// </summary>
    public config.PBGemConf conf;

    /// <summary>
    /// Binds on wake; synthesisNum already starts at 1 from its field initializer, unless the
    /// inspector value overrides it.
    /// </summary>
    void Awake()
    {
        // The key is the class name, so a rename changes the binding.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    // Use this for initialization
    void Start()
    {
    }
}
