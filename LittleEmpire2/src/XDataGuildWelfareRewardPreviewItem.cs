using UnityEngine;

/// <summary>
/// One guild welfare reward preview row: level label, reward table, reward template and selected
/// highlight.
/// </summary>
public class XDataGuildWelfareRewardPreviewItem : MonoBehaviour
{
    /// <summary>
    /// 等级
    /// </summary>
    public UILabel LabLevel;

    /// <summary>
    /// 奖励容器
    /// </summary>
    public UITable TableRewards;

    /// <summary>
    /// 奖励容器预设
    /// </summary>
    public UnityEngine.GameObject GoPrefabReward;

    /// <summary>
    /// 选择
    /// </summary>
    public UISprite SpOnSelect;

    void Awake()
    {
        // Registered under its type name on wake; rewards are laid out by the UITable.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
