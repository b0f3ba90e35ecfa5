/*
 * Holds one inspector-assigned GameObject and registers its GameObject with CodeUpdateManager
 * during Awake.
 */
using UnityEngine;

public class XDataMessageBoxAnim : MonoBehaviour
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
