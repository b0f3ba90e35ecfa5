using UnityEngine;

/// <summary>
/// Holds a fixed array of hero soul list objects set in the inspector.
/// </summary>
public class XDataHeroSoulListConatiner : MonoBehaviour
{
    /// <summary>
    /// 武将镜像列表
    /// </summary>
    public UnityEngine.GameObject[] Items;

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
