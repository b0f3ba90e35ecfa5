/*
 * Stores a time-scale flag and a Vector3 rate defaulting to 0.1 on Y, and registers with
 * CodeUpdateManager in Awake. AddComponentMenu lists it in the editor's Component menu.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Examples/Spin")]
public class XDataSpin : MonoBehaviour
{
    public bool ignoreTimeScale;
    public Vector3 rotationsPerSecond = new Vector3(0f, 0.1f, 0f);

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    private void Start()
    {
    }
}
