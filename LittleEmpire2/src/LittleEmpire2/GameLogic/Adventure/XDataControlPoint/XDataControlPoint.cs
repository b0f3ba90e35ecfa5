/*
 * Binds its runtime type name and GameObject to CodeUpdateManager on Awake and carries no data.
 */
using UnityEngine;
namespace LittleEmpire2.GameLogic.Adventure.XDataControlPoint
{
    public class XDataControlPoint : MonoBehaviour
    {
        void Awake()
        {
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
        }

        void Start()
        {

        }
    }
}
