using UnityEngine;

/// <summary>
/// Language option with its name label and selection marker.
/// </summary>
public class XDataLangSelectItem : MonoBehaviour
{
    /// <summary>
    /// 语言单词 
    /// </summary>
    public UILabel NameLabel;

    /// <summary>
    /// 语言是否被选中
    /// </summary>
    public UnityEngine.GameObject SelectIndicator;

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
