using UnityEngine;

/// <summary>
/// Holds one row of formation hero attributes: index label, hero icon, attribute icon and bonus
/// text.
/// </summary>
public class XDataFormationHeroAttrItem : MonoBehaviour
{
    /// <summary>
    /// LabIndex shows this row's position in the list.
    /// </summary>
    public UILabel LabIndex;
    /// <summary>
    /// UI图标
    /// </summary>
    public GameObject GoIconHero;

    /// <summary>
    /// 阵型属性图标
    /// </summary>
    public UISprite SpAttrIcon2;

    /// <summary>
    /// 增益说明
    /// </summary>
    public UILabel LabAttrExtra;

    void Awake()
    {
        // Registered by type name when the object wakes.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
