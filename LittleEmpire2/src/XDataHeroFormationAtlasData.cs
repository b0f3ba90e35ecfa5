using UnityEngine;

/// <summary>
/// 武将数据
/// </summary>
public class XDataHeroFormationAtlasData : MonoBehaviour
{
    /// <summary>
    /// UI脚本
    /// </summary>
    public XDataLotteryItem HeroItem;

    /// <summary>
    /// 属性图标
    /// </summary>
    public UISprite SpAttrIcon;

    /// <summary>
    /// 属性值
    /// </summary>
    public UILabel LabAttrKey;

    /// <summary>
    /// Hero data row: hero item, attribute icon and value; registered under its type name on wake.
    /// </summary>
    void Awake()
    {
        // The binding key is the class name.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
