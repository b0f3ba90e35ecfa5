/*
 * Binds its GameObject to the CodeUpdateManager singleton during Awake, keyed by the class name,
 * and holds no other state.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic.LogicObjs
{
    public class XDataWeaponComp : MonoBehaviour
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
