/*
 * Holds the scroll view pool of the formation atlas list panel and registers this object with
 * CodeUpdateManager in Awake.
 */
using UnityEngine;

/// <summary>
/// 阵型图鉴列表面板
/// </summary>
public class XDataFightAtlasListPanel : MonoBehaviour
{
    /// <summary>
    /// ScrollViewPool控件
    /// </summary>
    public UIScrollViewPool ScrollViewPoolCtl;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
