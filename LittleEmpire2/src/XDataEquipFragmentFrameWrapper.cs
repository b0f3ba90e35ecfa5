/*
 * Holds a fragment grid, item template and no-equip description, plus two int-keyed maps that
 * Unity does not serialize. Awake binds the GameObject to CodeUpdateManager.
 */
using UnityEngine;
using System.Collections.Generic;

public class XDataEquipFragmentFrameWrapper : MonoBehaviour
{
    public UIGrid Grid;
    public GameObject GOItem;

    public GameObject NoEquipDesc;

    public Dictionary<int, GameObject> fragGODic = new Dictionary<int, GameObject>();
    public Dictionary<int, int> fragNumberDic = new Dictionary<int, int>();
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }

}
