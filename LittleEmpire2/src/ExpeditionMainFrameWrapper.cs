/*
 * Drives the expedition (crusade) main panel from the user's crusade view. InitUI places the
 * progress icon, marks each battle item complete or in battle, and fills in the remaining
 * attempts, the coin count and the action button text, while InitPosition scrolls the view to the
 * current stage one frame later. GoExpeditionBattle and the reset path send crusade status
 * requests through HttpCrusadeSender, and a successful reset reruns InitUI and InitPosition.
 * dataUser is cached by InitUI or InitPosition, so RefreshCrusadeCoin and GoExpeditionBattle need
 * one of them to have run first.
 */
using System;
using System.Collections.Generic;

using config;
using view;
using rpc;

using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.UnityEx;
using System.Collections;
using UnityEngine;

// XData GameObject Script
public class ExpeditionMainFrameWrapper : MonoBehaviour
{
	/// <summary>
	/// These fields are private, so they are filled only by Awake from the XData component.
	/// </summary>
	private UILabel ChallengeTimes ;
	private UILabel CoinCount ;
	
	/// <summary>
	/// Indexed by stage minus one: item 0 is stage 1.
	/// </summary>
	private GameObject[] BattleItems ;
	private DataSysUser dataUser ;
    public UILabel ButtonText;
    public GameObject[] Progress;
    public UISprite ProgressIcon;
    public UIScrollView Scroll;
    public UIWidget Background;

	/////////////////////////////////////////////////////////////////////////////////////////////////
	void Start()
	{
        StartCoroutine(InitPosition());
	}

    IEnumerator InitPosition()
    {
        // Waits one frame before resetting the scroll and reading item positions.
        yield return null;    
        Scroll.ResetPosition();
        dataUser = App.Game.DataSysMgr.DataSysUser;
        PBViewCrusade viewCrusade = dataUser.ViewUser.crusade;
        // currentStage is 1-based; a value of 0 gives -1 and skips the scroll, and the stage must
        // not exceed BattleItems.Length.
        int stgIdx = viewCrusade.currentStage - 1;
        if (stgIdx >= 0)
        {
            // The offset is x minus 200, divided by the background width.
            // With x = 400 and width 800 it is 0.25.
            float off = (BattleItems[stgIdx].transform.localPosition.x - 200f) / Background.width;
            Scroll.SetDragAmount(off, 0, false);
        }
    }
	/////////////////////////////////////////////////////////////////////////////////////////////////
	public void InitUI()
	{
		dataUser = App.Game.DataSysMgr.DataSysUser ;

		PBViewCrusade viewCrusade = dataUser.ViewUser.crusade ;
		
		if (dataUser.ViewUser.userInfo.sex == 0)
		{
			ProgressIcon.spriteName = "ui_common_icon_men" ;
		}
		else
		{
			ProgressIcon.spriteName = "ui_common_icon_women" ;
		}

		// The icon is reparented under the Progress entry whose 1-based position equals
		// currentStage; with stage 0 it stays where it was.
		for ( int i=0; i<Progress.Length; ++i)
		{
			if ( i+1 == viewCrusade.currentStage )
			{
				ProgressIcon.transform.parent = Progress[i].transform ;
				ProgressIcon.transform.localPosition = Vector3.zero ;	
			}
		}
		
		for ( int i=0; i<BattleItems.Length;++i )
		{
			GameObject item = BattleItems[i];
			ExpeditionBattleItem script = item.GetComponent<ExpeditionBattleItem>();
				
			script.InitUI (i);
			
			bool bComplete = false ;
			
			// finalFinished marks every item complete; otherwise only stages before the current
			// one count. With currentStage 3, items 0 and 1 are complete and item 2 is set in
			// battle.
			if ( viewCrusade.finalFinished == true )
				bComplete = true ;
			else if ( i+1 < viewCrusade.currentStage )
				bComplete = true ;
			
			script.SetComplete (bComplete);
			
			if ( bComplete == false && ( i+1 == viewCrusade.currentStage ) )
			{
				script.SetInBattle();
			}
		}
		
		PBVipConf vipConfs = App.Game.ConfigureMgr.GetVipConf (dataUser.ViewUser.vip.vipLevel);

		// Remaining attempts are the VIP count plus one, minus those played: airshipBattleCount 2
		// and playedCount 1 show 2.
		ChallengeTimes.text = (vipConfs.airshipBattleCount + 1 - viewCrusade.playedCount).ToString();
		CoinCount.text = dataUser.ViewUser.crusadeCoin.ToString();
        // Stage 1 is checked before finalFinished, so its text wins if both hold.
        if (viewCrusade.currentStage == 1)
        {
            ButtonText.text = MultilanguageMgr.GetMutiText("text_1595");
        }
        else if (viewCrusade.finalFinished)
        {
            ButtonText.text = MultilanguageMgr.GetMutiText("text_1597");
        }
        else
        {
            ButtonText.text = MultilanguageMgr.GetMutiText("text_1596");
        }
	}
	
	public void RefreshCrusadeCoin()
	{
		CoinCount.text = dataUser.ViewUser.crusadeCoin.ToString();
	}
	
	public void GoExpeditionBattle()
	{
		PBViewCrusade viewCrusade = dataUser.ViewUser.crusade ;
		
		if ( viewCrusade.finalFinished )
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1805"));
			return ;
		}
		
		if ( viewCrusade.losed )
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1666"));
			return ;
		}
		
		
		int stageProgress = viewCrusade.currentStage;
		
		// Stage 0 first sends status 0 and prepares only once that succeeds; any other stage
		// prepares directly.
		if ( stageProgress == 0 )
		{
			HttpCrusadeSender.SendPBCrusadeChangeStatusMessage(0, 
				(req, res)=>{
					PBCrusadeChangeStatusMessage content = res.crusadeChangeStatus ;
					
					if ( content.commonResponse.success == false )
						return ;
					
					HttpCrusadeSender.SendPBCrusadePrepareMessage ();
				});
		}
		else
		{
			HttpCrusadeSender.SendPBCrusadePrepareMessage ();
		}
		
		// The store frame is pushed right away, without waiting for either response.
		App.Game.GUIFrameMgr.PushStoreFrame ();
	}
	
	public void OnWarShop()
	{
		MysteryShopFrame.Instance.IsGemShop = true ;
		App.Game.GUIFrameMgr.Active ((int)GUIFrameID.MysteryShopFrame);
	}
	
	public void OnCrusadeSummary()
	{
		App.Game.GUIFrameMgr.Active ((int)GUIFrameID.CrusadeFrame);
	}
	
	private void ResetCrusade()
	{
		DataSysUser dataUser = App.Game.DataSysMgr.DataSysUser ;
		
		PBViewCrusade viewCrusade = dataUser.ViewUser.crusade;
		PBVipConf vipConfs = App.Game.ConfigureMgr.GetVipConf (dataUser.ViewUser.vip.vipLevel);

		// If nothing has been played yet and the VIP count is positive, a confirm dialog resets
		// the crusade and then opens the crusade frame.
		if ( viewCrusade.playedCount == 0 && vipConfs.airshipBattleCount>0 )
		{
            UICommon.ShowCommonDlg(MultilanguageMgr.GetMutiText("text_2530"), 
                            (confirm) => { 
                                if (confirm) {
                                    ResetConfirm(() => {
					                    App.Game.GUIFrameMgr.Active ((int)GUIFrameID.CrusadeFrame);
				                    });
                                }
                            }, true);

			return ;
		}

		// Uses the same remaining-attempt formula as InitUI; at zero or below, only a toast is
		// shown.
		if ( vipConfs.airshipBattleCount + 1 - viewCrusade.playedCount <= 0 )
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_840"));
			
			return ;
		}
		
        UICommon.ShowCommonDlg( MultilanguageMgr.GetMutiText("text_838"), 
                                false, string.Empty, string.Empty, string.Empty, string.Empty, 
                                MultilanguageMgr.GetMutiText("text_173"),
                                MultilanguageMgr.GetMutiText("text_98"), string.Empty, null,  ResetConfirm, CancelConfirm);
	}
	
	/// <summary>
	/// Parameterless overload passed as the dialog's confirm callback; it resets without a
	/// follow-up action.
	/// </summary>
	public void ResetConfirm( )
	{
        ResetConfirm(null);
	}

    void ResetConfirm(Action call)
    {
        // Sends status 1; on success the panel is rebuilt and rescrolled before the optional
        // callback runs.
        HttpCrusadeSender.SendPBCrusadeChangeStatusMessage(1, 
				(req, res)=>{
					PBCrusadeChangeStatusMessage content = res.crusadeChangeStatus ;
					
					if ( content.commonResponse.success == true )
					{
						InitUI();
                        StartCoroutine(InitPosition());
                        if (call != null)
                        {
                            call();
                        }
					}
				});

        // The dialog is closed at once, before the response arrives, and stays closed even if the
        // request fails.
        App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CommonDialogFrame);
    }
	
	public void CancelConfirm()
	{
        App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CommonDialogFrame);
	}

	// XData GameObject Data Extractor
	// XData代码GameObject数据提取器
	private void Awake()
	{
		XDataExpeditionMainFrameWrapper XData = gameObject.GetComponent<XDataExpeditionMainFrameWrapper>();
		if (XData != null)
		{
			enabled = XData.enabled;
			ChallengeTimes = XData.ChallengeTimes;
			CoinCount = XData.CoinCount;
			BattleItems = XData.BattleItems;
			ButtonText = XData.ButtonText;
			Progress = XData.Progress;
			ProgressIcon = XData.ProgressIcon;
			Scroll = XData.Scroll;
			Background = XData.Background;
		}
	}
}
