using UnityEngine;

/// <summary>
/// Holds the gift menu object.
/// </summary>
public class XDataGiftMenu : MonoBehaviour
{
    /// <summary>
    /// 菜单
    /// </summary>
    public UnityEngine.GameObject Menu;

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
