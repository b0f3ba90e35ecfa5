/*
 * Registers its GameObject with CodeUpdateManager in Awake and keeps one inspector-assigned
 * GameObject reference.
 */
using UnityEngine;

public class XDataEquipRefineButtonAnim : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    public GameObject Frm;
}
