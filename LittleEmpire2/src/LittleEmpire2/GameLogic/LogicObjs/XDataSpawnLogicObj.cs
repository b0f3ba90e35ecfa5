/*
 * Subclass of XDataLogicObj whose Awake binds the GameObject under the name XDataSpawnLogicObj,
 * since GetType() returns the derived type.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic.LogicObjs
{
    public class XDataSpawnLogicObj : XDataLogicObj
    {
        void Awake()
        {
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
        }

        // Use this for initialization
        void Start ()
        {
        }
    }
}
