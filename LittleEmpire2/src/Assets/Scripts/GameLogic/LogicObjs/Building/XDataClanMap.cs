/*
 * Has no fields; during Awake it binds its GameObject to the CodeUpdateManager singleton, keyed by
 * its runtime type name.
 */
using UnityEngine;
using view;

namespace Assets.Scripts.GameLogic.LogicObjs.Building
{
    public class XDataClanMap : MonoBehaviour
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
