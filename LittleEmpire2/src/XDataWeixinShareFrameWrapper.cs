/*
 * Has no fields; Awake passes its class name and GameObject to the CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataWeixinShareFrameWrapper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    private void Start()
    {
    }
}
