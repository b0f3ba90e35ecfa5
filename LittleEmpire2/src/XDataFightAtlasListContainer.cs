using UnityEngine;

/// <summary>
/// 阵型图鉴
/// </summary>
public class XDataFightAtlasListContainer : MonoBehaviour
{
    /// <summary>
    /// 列表控件
    /// </summary>
    public UITable TabCtl;

    /// <summary>
    /// 图标容器
    /// </summary>
    public GameObject GoFormationItem;

    /// <summary>
    /// 底图
    /// </summary>
    public UIWidget WdBackground;

    /// <summary>
    /// Registers this object under its runtime type name, so renaming the class changes the key it
    /// is bound by.
    /// </summary>
    void Awake()
    {
        // GetType() returns the concrete type, so a subclass would bind under its own name, not
        // this one.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
