/*
 * Links this button object to the XDataLogicObj in Building and registers with CodeUpdateManager
 * in Awake.
 */
using UnityEngine;

public class XDataHarvestBtnClk : MonoBehaviour
{
    public LittleEmpire2.GameLogic.LogicObjs.XDataLogicObj Building;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    // Use this for initialization
    void Start()
    {
    }
}
