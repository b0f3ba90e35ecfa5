using UnityEngine;

/// <summary>
/// Holds the hero slot objects as a fixed array set in the inspector; its length is the number of
/// slots shown.
/// </summary>
public class XDataFightHeroItemContainer : MonoBehaviour
{
    /// <summary>
    /// 英雄列表
    /// </summary>
    public UnityEngine.GameObject[] Items;

    void Awake()
    {
        // Registered under its type name like every other holder here.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    // Use this for initialization
    void Start()
    {
    }
}
