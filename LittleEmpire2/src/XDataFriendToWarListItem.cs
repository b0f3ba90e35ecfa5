using UnityEngine;

/// <summary>
/// Holds the hero list object of one row in the friend-to-war list.
/// </summary>
public class XDataFriendToWarListItem : MonoBehaviour
{
    /// <summary>
    /// 英雄列表
    /// </summary>
    public UnityEngine.GameObject ItemObj;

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
