/*
 * Stores a gem filter choice on an object that must also carry an XDataInfiniteListPopulator.
 * Awake registers it with the CodeUpdateManager singleton.
 */
using UnityEngine;
using LittleEmpire2.Base.InfiniteList;

[RequireComponent(typeof(XDataInfiniteListPopulator))]
public class XDataGemListController : MonoBehaviour
{
    /// <summary>
    /// Unity saves the field as the underlying int, so changing these numbers changes what existing
    /// scenes and prefabs select.
    /// </summary>
    public enum GemFilter
    {
        All = 0,
        Fight = 1,
        Energy = 2,
        Enhance = 3,
        Others = 4,
    }

    public GemFilter Filter;
    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
    void Start()
    {
    }
}
