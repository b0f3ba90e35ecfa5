/*
 * Has no fields and only registers its class name and GameObject with CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataTowerChestPreviewUIFrameWrapper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }
}
