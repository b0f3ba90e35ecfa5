using UnityEngine;

/// <summary>
/// Holds the bag screen: the item grid and template, an empty-bag indicator, the list populator and
/// red-dot indicators.
/// </summary>
public class XDataBagFrameWrapper : MonoBehaviour
{
    public GameObject Grid;
    public GameObject TemplateItem;
    public GameObject NoItemIndicator;
    public LittleEmpire2.Base.InfiniteList.XDataInfiniteListPopulator listPopulator;

    /// <summary>
    /// Top Up buttons array
    /// </summary>
    public GameObject[] UpButtons;

    /// <summary>
    /// Top Down buttons array
    /// </summary>
    public GameObject[] DownButtons;

    /// <summary>
    /// 默认的文本
    /// </summary>
    public UILabel LabDefaultAlert;

    /// <summary>
    /// 装备碎片红点提示
    /// </summary>
    public GameObject GoIndictorEquipFrag;

    /// <summary>
    /// 圣器红点提示
    /// </summary>
    public GameObject GoIndictorArtificate;
    /// <summary>
    /// 装备红点提示
    /// </summary>
    public GameObject GoIndictorEquip;
    // Use this for initialization
    void Awake()
    {
        // Binds by the runtime type name so logic loaded later can populate the bag.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
