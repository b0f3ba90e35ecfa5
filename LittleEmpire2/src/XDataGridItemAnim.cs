/*
 * Holds one inspector-assigned GameObject and registers with the CodeUpdateManager singleton
 * during Awake.
 */
using UnityEngine;

public class XDataGridItemAnim : MonoBehaviour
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
