/*
 * Holds an ID and the name, quality, level and icon objects of one hero entry, registering itself
 * with CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataHeroInheritItem : MonoBehaviour
{
    public long ID;
    public UnityEngine.GameObject Name;
    public UnityEngine.GameObject Quality;
    public UnityEngine.GameObject Level;
    public UnityEngine.GameObject Icon;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    // Use this for initialization
    void Start()
    {
    }
}
