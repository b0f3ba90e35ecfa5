/*
 * Holds one inspector-assigned GameObject reference and registers its GameObject with the
 * CodeUpdateManager singleton in Awake.
 */
using UnityEngine;

public class XDataBuildingListAnim : MonoBehaviour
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
