using UnityEngine;

/// <summary>
/// 神秘商店道具项容器
/// </summary>
public class XDataMysteryShopItem : MonoBehaviour
{
    /// <summary>
    /// Purchase flags: 1 means bought and 0 means not bought; they are consts, so their values are
    /// compiled into callers.
    /// </summary>
    public const int NumberBuy = 1;
    public const int NumberNotBuy = 0;

    /// <summary>
    /// 道具图标
    /// </summary>
    public UISprite SpriteIcon;

    /// <summary>
    /// 道具图标框
    /// </summary>
    public UISprite SpriteIconFrame;

    /// <summary>
    /// 道具图标框背景
    /// </summary>
    public UISprite SpriteIconFrameBg;

    /// <summary>
    /// 道具数量
    /// </summary>
    public UILabel LabelItemNum;

    /// <summary>
    /// 道具描述
    /// </summary>
    public UILabel LabelDescription;

    /// <summary>
    /// 道具名
    /// </summary>
    public UILabel LabelItemName;

    /// <summary>
    /// 已拥有数量标签
    /// </summary>
    public UILabel LabelAlreadyNum;

    /// <summary>
    /// 需求数量标签
    /// </summary>
    public UILabel LabelNeedNum;

    /// <summary>
    /// 按钮兑换
    /// </summary>
    public UIButton ButtonExchange;

    /// <summary>
    /// 武将魂魄标记
    /// </summary>
    public UnityEngine.GameObject SoulIcon;

    /// <summary>
    /// 武将碎片标记
    /// </summary>
    public UnityEngine.GameObject FragIcon;

    /// <summary>
    /// 光效
    /// </summary>
    public UnityEngine.GameObject ArtSide;

    /// <summary>
    /// 兑换类型图标
    /// </summary>
    public UISprite CostIcon;

    /// <summary>
    /// 遮罩
    /// </summary>
    public UISprite SpMask;

    void Awake()
    {
        // Registered under its type name on wake.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
