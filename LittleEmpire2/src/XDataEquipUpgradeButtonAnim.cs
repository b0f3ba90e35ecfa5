/*
 * Keeps one inspector-assigned GameObject and, in Awake, passes its class name and GameObject to
 * CodeUpdateManager.bind.
 */
using UnityEngine;

public class XDataEquipUpgradeButtonAnim : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    private void Start()
    {
    }

    public GameObject Frm;
}
