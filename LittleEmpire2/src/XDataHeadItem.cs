using UnityEngine;

/// <summary>
/// Holds the player head sprite.
/// </summary>
public class XDataHeadItem : MonoBehaviour
{
    /// <summary>
    /// 玩家头像
    /// </summary>
    public UISprite Icon;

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
