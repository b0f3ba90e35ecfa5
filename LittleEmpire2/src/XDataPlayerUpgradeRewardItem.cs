using UnityEngine;

/// <summary>
/// 等级升级奖励条目container
/// </summary>
public class XDataPlayerUpgradeRewardItem : MonoBehaviour
{
    /// <summary>
    /// 兑换道具图标
    /// </summary>
    public UISprite SpriteIconFrame;

    /// <summary>
    /// 兑换道具图标框
    /// </summary>
    public UISprite SpriteIconFrameBg;

    /// <summary>
    /// 道具图标
    /// </summary>
    public UISprite SpriteIcon;

    /// <summary>
    /// 道具数量
    /// </summary>
    public UILabel LabelItemNum;

    /// <summary>
    /// 名字
    /// </summary>
    public UILabel LabelItemName;

    /// <summary>
    /// 光效
    /// </summary>
    public UnityEngine.GameObject ArtSide;

    /// <summary>
    /// 碎片光效
    /// </summary>
    public UnityEngine.GameObject ArtFrg;

    void Awake()
    {
        // Holds the reward icon frames, icon, count, name and two glow effects; registered under
        // its type name on wake.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    // Use this for initialization
    void Start()
    {
    }
}
