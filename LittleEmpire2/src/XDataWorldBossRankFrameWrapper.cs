/*
 * Has no fields; its Awake registers the class name and GameObject with CodeUpdateManager.
 */
using UnityEngine;

public class XDataWorldBossRankFrameWrapper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    private void Start()
    {
    }
}
