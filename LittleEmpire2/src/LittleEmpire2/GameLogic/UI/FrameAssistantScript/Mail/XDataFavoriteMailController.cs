/*
 * Keeps two item objects, one for mail and one for reports, plus an empty-list indicator and a
 * grid. Awake registers its game object with the CodeUpdateManager singleton.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.FrameAssistantScript.Mail
{
    public class XDataFavoriteMailController : MonoBehaviour
    {
        public GameObject MailItemObject;
        public GameObject ReportItemObject;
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
