using UnityEngine;

/// <summary>
/// Holds the delete button object of a friend row.
/// </summary>
public class XDataFriendItemDel : MonoBehaviour
{
    /// <summary>
    /// 删除按钮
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
