using UnityEngine;

/// <summary>
/// Holds a fixed array of friend rows laid out together as one group.
/// </summary>
public class XDataFriendItemGroup : MonoBehaviour
{
    /// <summary>
    /// 好友列表
    /// </summary>
    public XDataFriendItem[] Items;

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
