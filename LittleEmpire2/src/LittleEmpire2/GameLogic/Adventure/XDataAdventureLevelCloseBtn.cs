/*
 * Hands its runtime type name and GameObject to CodeUpdateManager's bind in Awake; holds no data,
 * and Start is empty.
 */
using UnityEngine;
namespace LittleEmpire2.GameLogic.Adventure
{
    public class XDataAdventureLevelCloseBtn : MonoBehaviour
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
