/*
 * Holds inspector-set references for a mail compose frame (three labels, two NGUI inputs and a
 * title scroll view), and in Awake passes its runtime class name and GameObject to the shared
 * CodeUpdateManager through bind.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.GUIWapper
{
    public class XDataMailComposeFrameWrapper : MonoBehaviour
    {
        public UILabel ToLabel;
        public UILabel TitleLabel;
        public UILabel ContentLabel;

        public UIInput ToInput;
        public UIInput ContentInput;
        public UIScrollView TitleScrollView;

        private void Awake()
        {
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
        }

        // Use this for initialization
        private void Start()
        {
        }
    }
}
