/*
 * Server picker row: Refresh stores a ServerItem, shows its name, and turns on at most one of
 * three status labels by hotType. OnClick sends a SelectServer message carrying the stored server
 * id. Awake copies the label references from an XDataServerListItem when present.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI;
using view;
using UnityEngine;
using static LittleEmpire2.MultilanguageMgr;

public class ServerListItem : MonoBehaviour
{
    public UILabel LabServerName;
    public UILabel state_1;
    public UILabel state0;
    public UILabel state1;
	
	/// <summary>
	/// Null until Refresh runs; OnClick reads its serverId.
	/// </summary>
	private ServerItem myItem;
	
	void Awake()
    {
		XDataServerListItem mXData = GetComponent<XDataServerListItem>();
		if(mXData != null)
		{
			this.enabled = mXData.enabled;
			this.LabServerName = mXData.LabServerName;
			this.state_1 = mXData.state_1;
			this.state0 = mXData.state0;
			this.state1 = mXData.state1;
		}
    }
	
	public void Refresh(ServerItem item)
    {
    	myItem = item;
        LabServerName.text = item.serverName;
        // hotType 1 shows state0, 0 shows state1 and -1 shows state_1, each after writing its
        // localized text; other values hide all three. Whole GameObjects are toggled, so each
        // label's children hide with it.
        switch(item.hotType)
    	{
    		case 1:
    			state0.text = MultilanguageMgr.GetMutiText("text_995");
	        	state_1.gameObject.SetActive(false);
	        	state0.gameObject.SetActive(true);
	        	state1.gameObject.SetActive(false);
    			break;
    		case 0:
    			state1.text = MultilanguageMgr.GetMutiText("text_994");
	        	state_1.gameObject.SetActive(false);
	        	state0.gameObject.SetActive(false);
	        	state1.gameObject.SetActive(true);
    			break;
    		case -1:	
    			state_1.text = MultilanguageMgr.GetMutiText("text_996");
	        	state_1.gameObject.SetActive(true);
	        	state0.gameObject.SetActive(false);
	        	state1.gameObject.SetActive(false);
    			break;
    		default:
	        	state_1.gameObject.SetActive(false);
	        	state0.gameObject.SetActive(false);
	        	state1.gameObject.SetActive(false);
    			break;
    	}
    }
    
    void OnClick()
    {
    	QuickParamMsg msg = new QuickParamMsg("SelectServer");
    	msg._int = myItem.serverId;
    	LittleEmpire2.App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(msg);
    }
}
