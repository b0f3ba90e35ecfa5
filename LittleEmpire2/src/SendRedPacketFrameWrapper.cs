/*
 * Drives a send-red-packet frame. It shows the item's name, its gift cap and the user's current
 * balance, then validates the typed amount before sending a request for the chosen recipient; the
 * recipient id and item config come from SendRedPacketFrame.Instance. The recipient is picked by
 * opening the friends frame in send-packet mode and is written back through SetSendUserName. Awake
 * copies widget references from the XDataSendRedPacketFrameWrapper on the same object.
 */
using System;
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.DataSystem;
using rpc;
using view;
using LittleEmpire2;
using LittleEmpire2.GameLogic.HttpMsgSender;
using PdtRedEnvelopeForPlayerSendResponse = rpc.PBRedEnvelopeForPlayerSendMessage;


public class SendRedPacketFrameWrapper : MonoBehaviour 
{
	public UILabel Title;
	public UILabel SendMoney;
	public UILabel SendUserName;
	public UILabel SendText;
	public UILabel CurMoney;
	public UILabel MaxSendMoney;
	
	public SendRedPacketFrameWrapper()
	{
		
	}

	// Use this for initialization
	void Start()
	{	
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}


	public void InitSendRedPacketFrame()
	{
		Title.text = MultilanguageMgr.GetMutiText(SendRedPacketFrame.Instance.ItemConf.nameId);
		MaxSendMoney.text = SendRedPacketFrame.Instance.ItemConf.giftMojo.ToString();
		DataSysUser du = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
		CurMoney.text = du.ViewUser.mojo.ToString();
	}

	public void SetSendUserName(string Name)
	{
		SendUserName.text = Name;
	}
	
	/// <summary>
	/// The flag is set before activation, so the friends frame opens already in send-packet mode.
	/// </summary>
	void OpenIconChooseUI()
	{
		FriendsFrame.Instance.UseForSendPacket = true;
		App.Game.GUIFrameMgr.Active((int)GUIFrameID.FriendsFrame);
	}
	
	/// <summary>
	/// Checks run in a fixed order: a recipient is set (id 0 means none), the amount is a positive
	/// integer, it is within the balance, and it is within the item's giftMojo cap. With balance
	/// 50, cap 100 and amount 80, the balance test fires first and opens the diamond purchase
	/// prompt.
	/// </summary>
	void OnSendRedPacket()
	{
		DataSysUser du = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
		if(SendRedPacketFrame.Instance.SendUserId == 0)
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2230"), 0.0f);
			return;
		}
		int amount = 0;
		if(Int32.TryParse(SendMoney.text,out amount) && amount > 0)
		{
			if(amount > du.ViewUser.mojo)
			{
				 UICommon.ToBuyDiamond();
			}
			else if(amount > SendRedPacketFrame.Instance.ItemConf.giftMojo)
			{
				UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2213"), 0.0f);
			}
			else
			{
				// The frame closes and the toast shows only when the response reports success; a
				// failed response leaves the frame open with no message.
				HttpItemSender.SendRedEnvelopeForPlayerRequset(amount,SendRedPacketFrame.Instance.SendUserId,
				                                               SendRedPacketFrame.Instance.ItemConf.gid,SendText.text,(PBBaseMessage msgReq,PBBaseMessage msgRsp) =>
					{
						PdtRedEnvelopeForPlayerSendResponse res = msgRsp.redEnvelopeForPlayerSend;
						if(res.commonResponse.success)
						{
							App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.SendRedPacketFrame);
							UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2190"), 0.0f);
						}
					});
			}
			
		}
		else
		{
			// Reached for text that is not an integer, such as "abc", and for zero or negative
			// amounts.
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2153"), 0.0f);
		}
	}

	
	void CloseSendRedPack()
	{
		App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.SendRedPacketFrame);
	}
	
	void Awake()
	{
		XDataSendRedPacketFrameWrapper dataWrapper = GetComponent<XDataSendRedPacketFrameWrapper>();
		
		if (dataWrapper != null)
		{
			this.enabled = dataWrapper.enabled;
			this.Title = dataWrapper.Title;
			this.SendMoney = dataWrapper.SendMoney;
			this.SendUserName = dataWrapper.SendUserName;
			this.SendText = dataWrapper.SendText;
			this.CurMoney = dataWrapper.CurMoney;
			this.MaxSendMoney = dataWrapper.MaxSendMoney;
		}
	}
}
