/*
 * Stores five float settings with default values and registers its GameObject with
 * CodeUpdateManager in Awake. The class itself does not use the values.
 */
using UnityEngine;

public class XDataGUIShowAnim : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    private void Start()
    {
    }

    public float CloseAnimationTime = 0.1f;
    public float OpenAnimationTime = 0.2f;
    public float ScaleFrom = 1.1f;
    public float minSize = 0.9f;
    public float outBackParam = 5f;
}
