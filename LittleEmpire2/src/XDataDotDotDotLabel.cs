/*
 * Requires a UILabel on its GameObject, holds a width rate that defaults to 1.0, and binds to
 * CodeUpdateManager on Awake.
 */
using UnityEngine;

[RequireComponent(typeof(UILabel))]
public class XDataDotDotDotLabel : MonoBehaviour
{

    public float WidthAdjustRate = 1.0f;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

    // Use this for initialization
    void Start ()
    {
    }
}
