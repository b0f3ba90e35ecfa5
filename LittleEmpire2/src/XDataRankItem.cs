using UnityEngine;

/// <summary>
/// Rank row: name, rank, score, icon and the marker shown for first place.
/// </summary>
public class XDataRankItem : MonoBehaviour
{
    /// <summary>
    /// 玩家名字
    /// </summary>
    public UILabel Name;
    /// <summary>
    /// 排名
    /// </summary>
    public UILabel Rank;
    /// <summary>
    /// 积分
    /// </summary>
    public UILabel Score;
    /// <summary>
    /// 玩家头像图标
    /// </summary>
    public UnityEngine.GameObject Icon;
    /// <summary>
    /// 第一的显示图片
    /// </summary>
    public UnityEngine.GameObject TopRank;

    void Awake()
    {
        // Registered under its type name on wake.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    // Use this for initialization
    void Start()
    {
    }
}
