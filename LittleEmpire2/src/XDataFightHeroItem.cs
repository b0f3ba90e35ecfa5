using UnityEngine;

/// <summary>
/// Holds the per-hero references of a fight hero slot: icon, selection, death mask, HP and energy
/// bars, power rank and star labels.
/// </summary>
public class XDataFightHeroItem : MonoBehaviour
{
    /// <summary>
    /// 英雄头像  XDataLotteryItem 组件类型
    /// </summary>
    public XDataLotteryItem HeroIcon;

    /// <summary>
    /// 选择标记
    /// </summary>
    public UnityEngine.GameObject SelectedMask;

    /// <summary>
    /// 死亡遮罩
    /// </summary>
    public UnityEngine.GameObject DeadMask;

    /// <summary>
    /// 血条 XDataProgressBarView 组件类型
    /// </summary>
    public XDataProgressBarView hpProgress;

    /// <summary>
    /// 能量条 XDataProgressBarView 组件类型
    /// </summary>
    public XDataProgressBarView energyProgress;

    /// <summary>
    /// 主将力量 UI有关一些组件的容器
    /// </summary>
    public UnityEngine.GameObject PowerObj;

    /// <summary>
    /// 主将力量排名 UILabel 组件
    /// </summary>
    public UILabel PowerRank;

    /// <summary>
    /// 升级星显示容器
    /// </summary>
    public UnityEngine.GameObject IconObj;

    /// <summary>
    /// 升级星显示UILabel 组件
    /// </summary>
    public UILabel UpgradeLabel;

    /// <summary>
    /// Binding in Awake means the slot is registered as soon as it is instantiated, even while
    /// inactive siblings are still waking.
    /// </summary>
    void Awake()
    {
        // The key is the class name, so every instance of this item binds under the same string.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
