/*
 * Sealed subclass of XDataFreezableBehaviour implementing PersistentScript; its own Awake binds
 * under the name XDataPoolDeleter because GetType() returns the derived type.
 */
using LittleEmpire2.GameLogic.DataSystem;
using UnityEngine;
using view;

/// <summary>
/// 简单动态物件自动回收并销毁
/// </summary>
public sealed class XDataPoolDeleter : XDataFreezableBehaviour, PersistentScript
{
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

    // Use this for initialization
    void Start ()
    {
    }
}
