/*
 * Runs the crusade opponent-challenge frame. CloseUI returns the boat in the building state and
 * hides the frame, and UpdateTitle fills a localized title with a stage index. StartFight opens
 * the hero-preparation frame with a callback. When preparation is ready, that callback closes the
 * expedition and challenge frames, pushes stored frames, and plays the crusade frame's exit
 * through the active boat controller or simply hides that frame. Last, it sends the chosen
 * opponent index.
 */
using UnityEngine;
using LittleEmpire2;

public class CrusadeChallengeFrameWrapper : MonoBehaviour
{
	public GameObject[] CrusadePlayers;
	
	public UILabel Title;
	
	private void CloseUI()
	{
		(LittleEmpire2.App.Game.GameStateMgr.ActiveState as LittleEmpire2.GameLogic.GameState.BuildingState).ReturnBoatToOriginalPosition();
		LittleEmpire2.App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CrusadeChallengeFrame, false);
	}
	
	private void UpdateTitle(int idx)
	{
		string title_txt = MultilanguageMgr.GetMutiText("text_1412");
		// The localized text is a format string whose placeholder receives idx; for example, idx 3
		// puts "3" into the title.
		string title = string.Format(title_txt, idx);
		Title.text = title;
	}
	
	private void RefreshUI()
	{
		LittleEmpire2.GameLogic.DataSystem.DataSysUser dataSysUser = (LittleEmpire2.App.Game.DataSysMgr.GetDataSys(14) as LittleEmpire2.GameLogic.DataSystem.DataSysUser);
		view.PBViewCrusade info = dataSysUser.ViewUser.crusade;
		if(info != null)
		{
		}
	}

    void Awake()
    {
        XDataCrusadeChallengeFrameWrapper anXDataCrusadeChallengeFrameWrapper = this.GetComponent<XDataCrusadeChallengeFrameWrapper>();
		
		if(anXDataCrusadeChallengeFrameWrapper != null)
		{
			base.enabled = anXDataCrusadeChallengeFrameWrapper.enabled;
			
			this.CrusadePlayers = anXDataCrusadeChallengeFrameWrapper.CrusadePlayers;
			this.Title = anXDataCrusadeChallengeFrameWrapper.Title;
		}
    }
	
	private void StartFight(int index)
	{
		// Nothing inside the lambda runs until the preparation frame signals that the player is
		// ready.
		LittleEmpire2.GameLogic.UI.FightHeroPrepareFrame.Instance.OpenFightHeroPrepare(new LittleEmpire2.GameLogic.UI.FightHeroPrepareReadyEventHandler(()=>{
			LittleEmpire2.GameLogic.DataSystem.DataSysUser dataSysUser = (LittleEmpire2.App.Game.DataSysMgr.GetDataSys(14) as LittleEmpire2.GameLogic.DataSystem.DataSysUser);
			view.PBViewCrusade info = dataSysUser.ViewUser.crusade;
			LittleEmpire2.App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.ExpeditionMainFrame, false);
			LittleEmpire2.App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CrusadeChallengeFrame, false);
			LittleEmpire2.App.Game.GUIFrameMgr.PushStoreFrame();
			// 播放退出动画
			if( CrusadeBoatController.ActiveController != null )
			{
				// PreCloseTween, defined on CrusadeFrameWrapper and called here by name, reverses
				// that frame's edge tweens while the boat exits. Without a controller, the frame
				// is simply deactivated.
				LittleEmpire2.GameLogic.UI.CrusadeFrame.Instance.CallWapperFunction("PreCloseTween", null);
				CrusadeBoatController.ActiveController.DoExit(false);
			}else
			{
				LittleEmpire2.App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CrusadeFrame, false);
			}
			
			// The request goes out after the UI teardown; index is the opponent slot captured when
			// StartFight was called.
			LittleEmpire2.GameLogic.HttpMsgSender.HttpCrusadeSender.SendPBCrusadeChooseOpponentMessage(index);
		}), true);
	}
}
