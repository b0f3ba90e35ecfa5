/*
 * Holds the name input field and binds its GameObject to CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataCreateNameFrameWrapper : MonoBehaviour
{
    public UIInput InputName;
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
}
