/*
 * Holds the widgets of an invite panel: two toggles, each with its own content object, two tables,
 * several labels, an input field with a confirm button, a got object and an input effect object.
 * Awake registers the game object with the CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataActivityInviteOthersPanel : MonoBehaviour 
{
	public UIToggle ToggleInviteOthers;
	public UIToggle ToggleOthersInvite;
	public GameObject GoInviteOthers;
	public GameObject GoOthersInvite;
	public UILabel LabTitle;
	public UITable Table;
	public UILabel LabContent;
	public UILabel LabCode;
	public UILabel LabCount;
	public UITable TabCtlOthersInvite;
	public GameObject GoInput;
	public UIInput InputCtrl;
	public UIButton BtnConfirm;
	public UILabel LabDesc;
	public GameObject GoGot;
    public GameObject GoOnInputEffect;

	// Use this for initialization
	void Awake () 
	{
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
}
