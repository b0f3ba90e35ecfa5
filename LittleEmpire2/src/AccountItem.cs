/*
 * Fills one row of a logged-in account list from a PBViewUserAccount passed to InitiateByData, and
 * hands that account back to LoginedAccountListFrame.Instance when the row is clicked. Awake first
 * copies the label references and enabled flag from an XDataAccountItem when one is present, and
 * InitiateByData relies on those references. The row shows the email only for finished
 * registrations, and looks up the last server in the server list of the data system from
 * GetDataSys(13) to show its name and a status label.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI;
using view;
using UnityEngine;
using static LittleEmpire2.MultilanguageMgr;

public class AccountItem : MonoBehaviour
{
	public UILabel email;
    public UILabel serverName;
    public UILabel userName;
    public UILabel state_1;
    public UILabel state0;
    public UILabel state1;
    
    /// <summary>
    /// Set by InitiateByData and read by OnItemClick, so a click before the row is initialized
    /// passes null to SelectAccount.
    /// </summary>
    private PBViewUserAccount accountInfo;
	
	void Awake()
    {
		XDataAccountItem mXData = GetComponent<XDataAccountItem>();
		if(mXData != null)
		{
			this.enabled = mXData.enabled;
			this.email = mXData.email;
			this.serverName = mXData.serverName;
			this.userName = mXData.userName;
			this.state_1 = mXData.state_1;
			this.state0 = mXData.state0;
			this.state1 = mXData.state1;
		}
    }
	
	private void InitiateByData(object data)
    {
        accountInfo = (PBViewUserAccount)data;
        
        if(accountInfo.reg_finished)
        	email.text = accountInfo.email;
        else
        	email.text = string.Empty;
        
        DataSysLocalAccount datasys =  App.Game.DataSysMgr.GetDataSys(13) as DataSysLocalAccount;
        if (datasys.serverLists.ContainsKey(accountInfo.lastServerId))
        {
        	PBViewServer serverItem = datasys.serverLists[accountInfo.lastServerId];
        	serverName.text = serverItem.name;
        	// Each status shows at most one label: 1 shows state0, 0 shows state1, and -1 shows
        	// state_1 with localized text; any other value hides all three.
        	switch(serverItem.status)
        	{
        		case 1:
		        	state_1.enabled=false;
		        	state0.enabled=true;
		        	state1.enabled=false;
        			break;
        		case 0:
		        	state_1.enabled=false;
		        	state0.enabled=false;
		        	state1.enabled=true;
        			break;
        		case -1:	
        			state_1.text = MultilanguageMgr.GetMutiText("text_996");
		        	state_1.enabled=true;
		        	state0.enabled=false;
		        	state1.enabled=false;
        			break;
        		default:
		        	state_1.enabled=false;
		        	state0.enabled=false;
		        	state1.enabled=false;
        			break;
        	}
        }
        else
        {
        	serverName.text = "not found in server list";
        	state_1.enabled=false;
        	state0.enabled=false;
        	state1.enabled=false;
        }
        userName.text = accountInfo.lastUserName;
        
        //这不是个好方法
        gameObject.SetActive(false);
        // Turning the object off and on again makes Unity run OnDisable and OnEnable on it and its
        // children after the labels change.
        gameObject.SetActive(true);
        
        // Must follow the switch, because it copies the labels' enabled flags onto their child
        // sprites; state_1 gets no sprite update.
        SetSpriteStatus();
    }
    
    private void SetSpriteStatus()
    {
    	state0.GetComponentInChildren<UISprite>().enabled = state0.enabled;
    	state1.GetComponentInChildren<UISprite>().enabled = state1.enabled;
    }
    
    public void OnItemClick()
    {
    	LoginedAccountListFrame.Instance.SelectAccount(accountInfo);
    }
}
