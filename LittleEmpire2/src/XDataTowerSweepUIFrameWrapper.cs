/*
 * Has no fields; Awake only registers its class name and GameObject with CodeUpdateManager.
 */
using UnityEngine;

public class XDataTowerSweepUIFrameWrapper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }
}
