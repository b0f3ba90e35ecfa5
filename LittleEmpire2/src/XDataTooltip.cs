/*
 * Extends UITooltip and binds its GameObject to CodeUpdateManager during Awake.
 */
using UnityEngine;

public class XDataTooltip : UITooltip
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
