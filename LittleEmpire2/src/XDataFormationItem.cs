using UnityEngine;

/// <summary>
/// Icon, add marker and name of one formation slot; AddSprite is the marker shown for the add
/// state.
/// </summary>
public class XDataFormationItem : MonoBehaviour
{
    /// <summary>
    /// 图片
    /// </summary>
    public UnityEngine.GameObject Icon;

    /// <summary>
    /// 添加精灵
    /// </summary>
    public UnityEngine.GameObject AddSprite;

    /// <summary>
    /// 显示名字
    /// </summary>
    public UILabel FormationName;

    void Awake()
    {
        // Binding uses GetType().Name, so the registration follows the concrete class name.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    // Use this for initialization
    void Start()
    {
    }
}
