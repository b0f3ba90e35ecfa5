/*
 * Keeps references to an item object, an empty-list indicator and a grid used for battle reports.
 * Awake registers its game object with the CodeUpdateManager singleton.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.FrameAssistantScript.Mail
{
    public class XDataBattleReportController : MonoBehaviour
    {
        public GameObject ItemObject;
        public GameObject NoMailIndicator;
        public UIGrid ItemGrid;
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
