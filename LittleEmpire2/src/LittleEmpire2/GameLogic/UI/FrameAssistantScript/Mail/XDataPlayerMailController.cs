/*
 * Holds only an empty-list indicator object. Awake registers its game object with the
 * CodeUpdateManager singleton, using the class name as the key.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.FrameAssistantScript.Mail
{
    public class XDataPlayerMailController : MonoBehaviour
    {
        public GameObject NoMailIndicator;
        // Use this for initialization
        void Awake()
        {
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
        }
        void Start()
        {
        }
    }
}
