/*
 * Holds the Inspector-set references for one mail attachment entry: an ID and count label, an icon
 * component, three indicator objects and a background component. Awake registers its game object
 * with the CodeUpdateManager singleton.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.FrameAssistantScript.Mail
{
    public class XDataAttachmentItem : MonoBehaviour 
    {
        public UILabel IDLabel;
        public UILabel CountLabel;

        public XDataItemIcon Icon;
        public GameObject SoulIndicatorObj;
        public GameObject EquipFragmentIndicatorObj;
        public GameObject ArtifactIndicatorObj;
        public XDataItemBackground ItemBg;
	    // Use this for initialization
	    void Awake () 
        {
            // GetType().Name gives the runtime class name, so the key passed to bind is exactly
            // "XDataAttachmentItem".
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	    }
	    void Start () 
        {
	
	    }
    }
}
