/*
 * Exposes Axis, defaulting to Vector3.forward, and Speed, defaulting to 100; Awake binds it to
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataUIRotater : MonoBehaviour
{
    public Vector3 Axis = Vector3.forward;
    public float Speed = 100.0f;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {

    }
}
