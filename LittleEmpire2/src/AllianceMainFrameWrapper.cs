/*
 * Fills the alliance home screen from the user's alliance data in DataSysUser. This covers the
 * icon, name, member count against the level cap, rank, score, level, experience, description and
 * member list. Awake copies references from an XData companion and requests the alliance logs.
 * Each successful fetch merges new logs into AllianceReportController and starts a scrolling
 * ticker over the first ten. The ticker cycles through them and chains each tween's finish into
 * the next one. InitAllianceInformation unlocks editing and buttons according to the user's title.
 * It then sorts the members and fills the list only once the member power reply arrives.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.Controller;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using LittleEmpire2;
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.UI.Utils;
using view;
using rpc;


public class AllianceMainFrameWrapper : MonoBehaviour {
	public LotteryItem Icon;
	public UILabel AllianceName;
	public UILabel AlliancePeopleNum;
	public UILabel AllianceID;
	public UILabel ApplyNum;
	public UIInput AllianceDesc;
    public UILabel AllianceRank;
	public UILabel AllianceExp;
	public UILabel LabAllianceLevel;
	public UISprite SpEditIcon;
	public GameObject MemberItem;
	public GameObject MailButton;
	public GameObject ApplyButton;
	public GameObject GoButtonManage;
	public GameObject AllianceDescBack;
	public GameObject GoIndictorNewApply;
	public GameObject GoIndictorNewMail;
	public GameObject GoIndictorDailyReward;
	public UIPlayTween TweenPlayerSubPanel;
    public InfiniteListPopulator listPopulator;
	public UITable TableAttributes;
	public UITable TableButtons;

	public UIPanel NoticePanel;
	public UILabel NoticeLabel;
	public TweenPosition NoticeEffect;

	/// <summary>
	/// The controller's log list and an enumerator over its first ten entries. showLogNotice
	/// advances the enumerator each time a notice finishes.
	/// </summary>
	List<PBViewAllianceLog> logs;
	IEnumerator<PBViewAllianceLog> currentLog;

	void Awake() {
	    XDataAllianceMainFrameWrapper xData = GetComponent<XDataAllianceMainFrameWrapper>();
		if (xData != null)
		{
			base.enabled = xData.enabled;
			if (xData.Icon != null)
			{ 
				Icon = xData.Icon.gameObject.GetComponent<LotteryItem>();
				if (Icon == null)
				{
					Icon = xData.Icon.gameObject.AddComponent<LotteryItem>();
				}
			}
			AllianceName = xData.AllianceName;
			AlliancePeopleNum = xData.AlliancePeopleNum;
			AllianceID = xData.AllianceID;
			ApplyNum = xData.ApplyNum;
			AllianceDesc = xData.AllianceDesc;
			AllianceRank = xData.AllianceRank;
			AllianceExp = xData.AllianceExp;
			LabAllianceLevel=xData.LabAllianceLevel;
			SpEditIcon = xData.SpEditIcon;
			MemberItem = xData.MemberItem;
			MailButton = xData.MailButton;
			ApplyButton = xData.ApplyButton;
			GoButtonManage = xData.GoButtonManage;
			GoIndictorNewApply = xData.GoIndictorNewApply;
			GoIndictorNewMail = xData.GoIndictorNewMail;
			GoIndictorDailyReward = xData.GoIndictorDailyReward;
			TweenPlayerSubPanel = xData.TweenPlayerSubPanel;
			AllianceDescBack=xData.AllianceDescBack;
			TableAttributes=xData.TableAttributes;
			TableButtons=xData.TableButtons;
			NoticePanel=	xData.NoticePanel;
			NoticeLabel	=	xData.NoticeLabel;
			NoticeEffect = xData.NoticeEffect;
			// The ticker label stays hidden until a log fetch finds at least one log.
			NoticeLabel.gameObject.SetActive(false);
		    if (xData.listPopulator != null)
		    {
		        listPopulator = xData.listPopulator.gameObject.GetComponent<InfiniteListPopulator>();
		        if (listPopulator == null)
		        {
		            listPopulator = xData.listPopulator.gameObject.AddComponent<InfiniteListPopulator>();
		        }
		    }
		}

		requestAllianceLog();
	}

	void requestAllianceLog(){
		// Sends the controller's latest log id. On success, any returned logs are merged into the
		// controller before its full list is read back.
		HttpAllianceSender.SendPBAllianceLogFetchMessage(AllianceReportController.Instance.LatestLogID, (PBBaseMessage req,PBBaseMessage res)=>{
			PBAllianceLogFetchMessage message=res.allianceLogFetch;
			if(message.commonResponse.success){
				if(message.response.logs.Count > 0){
					AllianceReportController.Instance.UpdateNewReports(message.response.logs);
				}
				logs=AllianceReportController.Instance.Data;
				if(logs.Count>0){
					currentLog = logs.Take(10).GetEnumerator();
					showLogNotice();
				}
			}
		});
	}

	void showLogNotice(){
		NoticeLabel.gameObject.SetActive(true);
		NoticeEffect.ResetToBeginning();
		// When the ten are used up, the ticker restarts from the first entry. Callers only start
		// it when logs is non-empty, so the recursive call finds an item at once.
		if(!currentLog.MoveNext()){
			currentLog = logs.Take(10).GetEnumerator();
			showLogNotice();
			return;
		}
		PBViewAllianceLog log = currentLog.Current;
		// A startPatternPos of -1 means plain localized text by id. Otherwise the text is
		// formatted with the log's values from that position.
		string noticeText=log.startPatternPos==-1?MultilanguageMgr.GetMutiText(log.textId):MultilanguageMgr.Format(log.textId,log.textValue.ToArray(),log.startPatternPos);
		NoticeLabel.text=noticeText;
		NoticeEffect.enabled = true;
		// Scroll time grows with text length, so 20 characters take 6 seconds.
		NoticeEffect.duration=0.3f * noticeText.Length;
		Vector3 from = NoticeLabel.transform.localPosition;
		NoticeEffect.from = from;
		// The end point lies left of the start by the label width plus the panel width plus 50, so
		// the text leaves the panel completely. For example, with a 300 wide label and a 400 wide
		// panel it moves 750 left.
		from.x-=NoticeLabel.width + NoticePanel.width + 50f;
		NoticeEffect.to = from;
		NoticeEffect.AddOnFinished(() => {
			showLogNotice();	
		});
	}

	/// <summary>
	/// Does the same as requestAllianceLog, then also gives the logs to the report frame and opens
	/// it. Nothing opens if the fetch fails.
	/// </summary>
	void OnAllianceReportClick(){
		HttpAllianceSender.SendPBAllianceLogFetchMessage(AllianceReportController.Instance.LatestLogID, (PBBaseMessage req,PBBaseMessage res)=>{
			PBAllianceLogFetchMessage message=res.allianceLogFetch;
			if(message.commonResponse.success){
				if(message.response.logs.Count > 0){
					AllianceReportController.Instance.UpdateNewReports(message.response.logs);
				}
				logs=AllianceReportController.Instance.Data;
				if(logs.Count>0){
					currentLog = logs.Take(10).GetEnumerator();
					showLogNotice();
				}
				AllianceReportFrame.Instance.Logs=logs;
				App.Game.GUIFrameMgr.Active(GUIFrameID.AllianceReportFrame);
			}
		});
	}

	void RefreshApplyListNumer()
	{
		DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys (DataSysID.DS_USER) as DataSysUser;
        int applicantCount = dataUser.ViewUser.alliance.applicant.Count;
        this.ApplyNum.text = applicantCount.ToString();
        // The new-applicant indicator shows only when at least one applicant exists.
        GoIndictorNewApply.SetActive(0 == applicantCount ? false : true);
	}

	void InitAllianceInformation()
	{
		DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys (DataSysID.DS_USER) as DataSysUser;
		PBViewAllianceSimple alliance = dataUser.ViewUser.alliance.allianceSimple;
		Refresh();
		
		// Editing starts locked, with the edit icon greyed. Only title 2 unlocks it below.
		AllianceDesc.enabled = false;
		AllianceDesc.GetComponent<BoxCollider>().enabled = false;
		SpEditIcon.gameObject.SetActive(true);
		SpEditIcon.SetSpriteInGray (true);
		PBViewAllianceMember user = dataUser.ViewUser.alliance.members.Find((PBViewAllianceMember member)=>{ return member.id.Equals(dataUser.ViewUser.userInfo.id);});
		
		// Title 2 gets editing plus the mail and apply buttons. Title 3 gets only the apply
		// button. Any other title gets neither, and the icon collider is off. Horizontal padding
		// rises from 10 to 20 to 30 as buttons are removed, so the remaining ones spread out.
		if (user.title == 2) {//Icon and Desc are editable
			AllianceDesc.enabled = true;
			AllianceDesc.GetComponent<BoxCollider>().enabled = true;
			SpEditIcon.SetSpriteInGray (false);
			// Selecting the edit icon focuses or unfocuses the description input to match.
			UIEventListener.Get(SpEditIcon.gameObject).onSelect=delegate(GameObject go,bool state){
				this.AllianceDesc.isSelected=state;

			};
			EventDelegate.Add(AllianceDesc.onSubmit, ()=>{
			});
			EventDelegate.Add(AllianceDesc.onChange, ()=>{
				
				// Once the label text reaches 20 characters, a dialog appears, and its callback
				// puts focus back on the input.
				if (AllianceDesc.label.text.Length >= 20) {
					UICommon.ShowCommonDlg(MultilanguageMgr.GetMutiText("text_2063"), delegate(bool confirm) {
						AllianceDesc.isSelected = true;	
					},true);
				}
			});
			MailButton.SetActive(true);
			ApplyButton.SetActive(true);
			Icon.GetComponent<BoxCollider>().enabled = true;
			TableButtons.padding.x=10f;
			TableButtons.Reposition();
		}  else if (user.title == 3) {
			MailButton.SetActive(false);
			ApplyButton.SetActive(true);
			Icon.GetComponent<BoxCollider>().enabled = true;
			TableButtons.padding.x=20f;
			TableButtons.Reposition();
		}  else {
			MailButton.SetActive(false);
			ApplyButton.SetActive(false);
			Icon.GetComponent<BoxCollider>().enabled = false;
			TableButtons.padding.x=30f;
			TableButtons.Reposition();
		}

		RefreshApplyListNumer();


		ArrayList finalList = new ArrayList();
		// Sorts the shared member list in place on three keys: title, then honour, then level. The
		// boolean on each key sets that key's order.
		dataUser.ViewUser.alliance.members.Sort( new CompareChain<PBViewAllianceMember >(false)
		                                        .Add<int>((item)=>{ return item.title; },false)
		                                        .Add<int>((item)=>{ return item.honour; },true)
		                                        .Add<int>((item)=>{ return item.level; },true));

		foreach (var single in dataUser.ViewUser.alliance.members)
		{
			finalList.Add(single);
        }

		
		// The list is filled inside the callback even if the request fails. On success, user[i] is
		// paired with power[i] in the data system before the list is built.
		HttpAllianceSender.SendPBAllianceGetMemberPowerMessage ((PBBaseMessage msgReq, PBBaseMessage msgRsp)=>{
			if(msgRsp.allianceGetMemberPower.commonResponse.success)
			{
				for(int i=0; i < msgRsp.allianceGetMemberPower.response.user.Count; ++i)
				{
					dataUser.SetAllianceMemberPowerDic(msgRsp.allianceGetMemberPower.response.user[i], msgRsp.allianceGetMemberPower.response.power[i]);
				}
			}
			
			listPopulator.InitTableView(finalList, 0);
		});
	}

	public void OpenChooseIcon()
	{
		// Sets the open mode before activating the frame, because the frame reads it when it
		// opens.
		AllianceIconChooseFrame.OpenType = 1;
		App.Game.GUIFrameMgr.Active (GUIFrameID.AllianceIconChooseFrame);
	}

	public void RefreshIcon()
	{
		DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys (DataSysID.DS_USER) as DataSysUser;
		PBViewAllianceSimple alliance = dataUser.ViewUser.alliance.allianceSimple;
		Icon.RefreshItemByGid (alliance.icon,0,0);
		Icon.IconBackGound.spriteName = UIUtils.GetAllianceLevelIconByLevel (alliance.level);
	}

	public void CheckAllianceSing ()
	{
		DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys (DataSysID.DS_USER) as DataSysUser;
		
		
		if(null != dataUser.ViewUser.alliance && null != dataUser.ViewUser.alliance.allianceSimple)
		{				
			PBViewAllianceMember user = dataUser.ViewUser.alliance.members.Find((PBViewAllianceMember member)=>{ return member.id.Equals(dataUser.ViewUser.userInfo.id);});
			
			// Sends the new signature only when the user is found, has title 2, and the text
			// differs from the stored sign.
			if (null != user && 2 == user.title && !AllianceDesc.text.Equals(dataUser.ViewUser.alliance.allianceSimple.sign))
			{
				HttpAllianceSender.SendPBAllianceUpdateSignatureMessage (AllianceDesc.text);
			}					
		}
	}
	
	public void Refresh()
	{
		DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys (DataSysID.DS_USER) as DataSysUser;
		PBViewAllianceSimple alliance = dataUser.ViewUser.alliance.allianceSimple;
		Icon.RefreshItemByGid (alliance.icon,0,0);
		Icon.IconBackGound.spriteName = UIUtils.GetAllianceLevelIconByLevel (alliance.level);
		AllianceName.text = alliance.allianceName;
		// The text reads current members over the level's maxMemberCount, for example "12/30".
		AlliancePeopleNum.text = alliance.memberCount.ToString()+"/"+App.Game.ConfigureMgr.GetAllianceLvConf(alliance.level).maxMemberCount.ToString();
		AllianceDesc.text = alliance.sign;
		AllianceRank.text = alliance.rank.ToString();
		// The label named AllianceID is given the alliance score.
		AllianceID.text = alliance.score.ToString();
		// Levels are stored from zero and shown from one.
		LabAllianceLevel.text = (alliance.level+1).ToString();
		AllianceExp.text = string.Format("{0}/{1}", dataUser.ViewUser.alliance.allianceSimple.xp, GetAllianceExp ());
		GoIndictorDailyReward.SetActive (dataUser.ViewUser.allianceMember.hasDailyReward);
	}

	/// <summary>
	/// Returns the experience span of the current level. At level 1 or higher, it is the configured
	/// xp at the level minus the xp at the level before, with both indices clamped to the last
	/// config. At level 0 it is config 0's xp. With xp configs 100, 300 and 600: level 1 gives 200,
	/// and level 5 clamps both indices to 2, giving 0.
	/// </summary>
	int GetAllianceExp()
	{
		int num = 0;
		DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys (DataSysID.DS_USER) as DataSysUser;
		PBViewAllianceSimple alliance = dataUser.ViewUser.alliance.allianceSimple;
		if (alliance.level >= 1) {
			num = Mathf.Min (alliance.level, App.Game.ConfigureMgr.GetAllianceLvConfs ().Count - 1);
			int needExp = App.Game.ConfigureMgr.GetAllianceLvConf (num).xp;
			int oldNeedExp = App.Game.ConfigureMgr.GetAllianceLvConf (Mathf.Min (alliance.level - 1, App.Game.ConfigureMgr.GetAllianceLvConfs ().Count - 1)).xp;
			num = needExp - oldNeedExp;
		} 
		else 
		{
			num = Mathf.Min (alliance.level, App.Game.ConfigureMgr.GetAllianceLvConfs ().Count - 1);
			num = App.Game.ConfigureMgr.GetAllianceLvConf (num).xp;
		}
		return num;
	}
}
