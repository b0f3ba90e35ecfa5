/*
 * Its Awake binds the GameObject to the CodeUpdateManager singleton under GetType().Name, which
 * resolves to the runtime class rather than to XDataLogicObj.
 */
using LittleEmpire2.GameLogic.DataSystem;
using UnityEngine;

namespace LittleEmpire2.GameLogic.LogicObjs
{
    public class XDataLogicObj : MonoBehaviour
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
