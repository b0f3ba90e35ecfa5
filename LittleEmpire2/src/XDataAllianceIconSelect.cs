/*
 * Holds an array of icon GameObjects and binds to CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataAllianceIconContainer:MonoBehaviour
{
    public GameObject[] Items;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }
}
