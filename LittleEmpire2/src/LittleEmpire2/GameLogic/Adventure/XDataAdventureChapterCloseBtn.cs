/*
 * On Awake, passes its runtime type name and GameObject to the CodeUpdateManager singleton's bind;
 * Start does nothing.
 */
using UnityEngine;
namespace LittleEmpire2.GameLogic.Adventure
{
    public class XDataAdventureChapterCloseBtn : MonoBehaviour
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
