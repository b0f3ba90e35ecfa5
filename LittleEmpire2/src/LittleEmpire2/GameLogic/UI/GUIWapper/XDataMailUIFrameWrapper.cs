/*
 * Keeps references for a mail frame with three category toggles, a remove-all button object and
 * three count labels. In Awake it hands its GameObject to CodeUpdateManager.bind, keyed by its
 * runtime class name.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.GUIWapper
{
    public class XDataMailUIFrameWrapper : MonoBehaviour
    {
        public UIToggle SysMailToggle;
        public UIToggle PlayerToggle;
        public UIToggle BattleToggle;

        public GameObject RemoveAllBtnObj;

        public UILabel SysMailCountLabel;
        public UILabel PlayerMailCountLabel;
        public UILabel BattleReportCountLabel;

        private void Awake()
        {
            // The key is GetType().Name, so renaming this class changes the string the manager
            // receives, and a subclass would pass its own name instead.
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
        }

        // Use this for initialization
        private void Start()
        {
        }

        public void OnRemoveAllBtn()
        {
        }

        public void OnObtainAll()
        {
        }

        public void OnToggleChange()
        {

        }
    }
}
