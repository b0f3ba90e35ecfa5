/*
 * A frame component with no widget fields, which only binds its GameObject to CodeUpdateManager in
 * Awake.
 */
using UnityEngine;

public class XDataBeforeLoginFrameWrapper : MonoBehaviour
{

    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {

    }
}
