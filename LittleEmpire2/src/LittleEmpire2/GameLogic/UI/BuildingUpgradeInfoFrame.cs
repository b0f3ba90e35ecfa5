/*
 * Modal frame that confirms a building upgrade. Active passes Data to the view. On the upgrade
 * message it reads the selected building's type and level, loads the upgrade config for the next
 * level and its cost, and checks that cost against the user's mojo, gold or item stock. It then
 * checks the required user level. Only when every check passes does it close itself and send the
 * upgrade request; the close message just closes the frame with a sound.
 */
using System;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.LogicObjs.Building;
using UnityEngine;
using view;
using config;


namespace LittleEmpire2.GameLogic.UI
{
	public class BuildingUpgradeInfoData
	{
		public int Type;
		public int CurLevel;
	}

	class BuildingUpgradeInfoFrame:GUIFrame
	{
		/// <summary>
		/// Holds the type and current level that the view receives on Active; assign it before
		/// activating.
		/// </summary>
		public BuildingUpgradeInfoData Data;
		public static BuildingUpgradeInfoFrame Instance = null;

		/// <summary>
		/// The building being upgraded; it must be set before the upgrade message, because its
		/// SampleBuildingDataComp is read there.
		/// </summary>
		public LittleEmpire2.GameLogic.LogicObjs.LogicObj SelectObj;

		public BuildingUpgradeInfoFrame(int id) : base(id)
		{
			Instance=this;
			this.isModal=true;
		}

		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers (mgr);

		    mgr.RegisterHandler(SysUtil.StringToHash("BuildingUpgradeMsg"), new GUIMsgMgr.GUIMsgHandler(HandleBuildingUpgradeMsg));
		    mgr.RegisterHandler(SysUtil.StringToHash("BuildingUpgradeCloseMsg"), new GUIMsgMgr.GUIMsgHandler(this.HandleBuildingUpgradeCloseMsg));
		}
		
		internal override void UnRegisterHandlers(GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers (mgr);

		    // Fresh delegates compare equal to the registered ones when their target and method
		    // match, which is how removal finds them.
		    mgr.UnRegisterHandler(SysUtil.StringToHash("BuildingUpgradeMsg"), new GUIMsgMgr.GUIMsgHandler(HandleBuildingUpgradeMsg));
		    mgr.UnRegisterHandler(SysUtil.StringToHash("BuildingUpgradeCloseMsg"), new GUIMsgMgr.GUIMsgHandler(this.HandleBuildingUpgradeCloseMsg));
		}

	    public override void Active ()
	    {
	        base.Active();

            this.CallWapperFunction("BuildingUpgradeFrameInit",this.Data);
        }

        private void HandleBuildingUpgradeMsg(GUIMsg Msg)
        {
            var usrDs = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            SampleBuildingDataComp sbdc = this.SelectObj.GetComp((int)Assets.Scripts.GameLogic.LogicObjs.ComponentID.SampleBuildingDataComp) as SampleBuildingDataComp;
            // Looks up the config for level+1; for example, a level 3 building reads the level 4
            // entry.
            PBBuildingUpgradeConf upgradeConf = App.Game.ConfigureMgr.GetBuildingUpgradeConf(sbdc.BuildingData.type, sbdc.BuildingData.level+1);

            DataSysUser Ds = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            PBConfReward reward = App.Game.ConfigureMgr.GetReward(upgradeConf);
                
            DataSysItem item_ds = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM) as DataSysItem;
            // When there is no cost entry, the resource checks are skipped and only the user level
            // check applies.
            if (reward != null)
            {
                if (reward.type == (int)GlobalType.Mojo)
                {
                    if (Ds.ViewUser.mojo < reward.count)
                    {
                        ShopFrame.Instance.DealInsufficientMojo();
                        return;
                    }
                }
                else if (reward.type == (int)GlobalType.Gold)
                {
                    if (Ds.ViewUser.gold < reward.count)
                    {
                        ShopFrame.Instance.DealInsufficientGold();
                        return;
                    }
                }
                else
                {
                    PBItemConf itemconf = App.Game.ConfigureMgr.GetItemConf(reward.type);
                    if (item_ds.GetItemCount(reward.type) < reward.count)
                    {
                        UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_881"), 0f);
                        return;
                    }
                }
            }

            // Each failed check returns before DeActive, so the frame stays open for the player.
            if (upgradeConf.userLevel > usrDs.ViewUser.level)
            {
                string text = MultilanguageMgr.GetMutiText("text_192");
                text = text.Replace("{0}", (upgradeConf.userLevel + 1) + "");
                UICommon.ShowToast(text, 0f);
                return;
            }

            // The frame closes before the upgrade request call is made.
            App.Game.GUIFrameMgr.DeActive((int) GUIFrameID.BuildingUpgradeInfoFrame);
            
            Http_Building_Sender.UpgradeBuildingRequest(this.SelectObj);
        }

        private void HandleBuildingUpgradeCloseMsg(GUIMsg Msg)
        {
            
            App.Game.GUIFrameMgr.DeActive((int) GUIFrameID.BuildingUpgradeInfoFrame);
		
            App.SoundMgr.Play(AudioResources.bubble);


        }
    }
}
