using UnityEngine;

/// <summary>
/// Holds the receive button object of a friend row.
/// </summary>
public class XDataFriendItemGet : MonoBehaviour
{
    /// <summary>
    /// 领取按钮
    /// </summary>
    public UnityEngine.GameObject Item;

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
