/*
 * Holds a notice table and item prefab. Awake binds the GameObject to CodeUpdateManager.
 */
using UnityEngine;

public class XDataCommonBillboardFrameWrapper : MonoBehaviour
{
    public UITable Table;
    public GameObject GoPrefabNoticeItem;

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
}
