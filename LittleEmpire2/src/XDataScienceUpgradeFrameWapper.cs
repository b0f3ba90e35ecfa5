/*
 * Holds a grid, an item template, and description and time objects for an upgrade frame, and
 * registers with CodeUpdateManager on Awake.
 */
using LittleEmpire2.GameLogic.UI;
using UnityEngine;

public class XDataScienceUpgradeFrameWapper : MonoBehaviour
{
    public GameObject Grid;
    public GameObject ScienceUpgradeItemObj;
    public GameObject Desc;
    public GameObject SpendTime;

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }

    // Use this for initialization
    void Start()
    {
    }
}
