/*
 * Holds a UIGrid and a prefab for the stars frame. Awake binds the GameObject to
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataCrossPvPStarsFrameWrapper : MonoBehaviour
{
    public UIGrid GridCtl;
    public GameObject GoPrefab;
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
}
