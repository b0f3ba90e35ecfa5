/*
 * Stores a per-character delay that defaults to 0.05 and registers with CodeUpdateManager in
 * Awake. RequireComponent makes Unity add a UILabel alongside it.
 */
using UnityEngine;

[RequireComponent(typeof(UILabel))]
public class XDataTypewritterLabelEffect : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    private void Start()
    {
    }

    public float CharDelay = 0.05f;
}
