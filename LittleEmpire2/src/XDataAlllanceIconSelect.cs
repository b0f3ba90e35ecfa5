/*
 * Wraps one icon sprite and binds its GameObject to CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataAllianceIconItem:MonoBehaviour
{
    public UISprite Icon;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }
}
