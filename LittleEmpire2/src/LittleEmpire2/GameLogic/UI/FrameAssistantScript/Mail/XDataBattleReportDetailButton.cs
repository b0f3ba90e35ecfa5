/*
 * Carries no fields. Its only work is registering its game object with the CodeUpdateManager
 * singleton under its class name when Awake runs.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.FrameAssistantScript.Mail
{
    public class XDataBattleReportDetailButton : MonoBehaviour
    {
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
