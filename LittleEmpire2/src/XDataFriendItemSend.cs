using UnityEngine;

/// <summary>
/// Holds the invited button object of a friend row.
/// </summary>
public class XDataFriendItemSend : MonoBehaviour
{
    /// <summary>
    /// 已邀请按钮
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
