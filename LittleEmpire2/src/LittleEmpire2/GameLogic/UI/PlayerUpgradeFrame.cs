/*
 * Shows the modal level-up popup and tracks which player level was last announced in the static
 * heroNewLv. TryToShow compares the current level with heroNewLv. When an evaluation is pending it
 * shows the app praise frame with that level's rewards instead, and closing that frame runs this
 * frame's close handler. The close handler may then open a new-feature popup from the guide
 * config.
 */
using System.Collections.Generic;
using System.Timers;
using config;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Storage;
namespace LittleEmpire2.GameLogic.UI
{
	public class PlayerUpgradeFrame : GUIFrame
	{
		/// <summary>
		/// Static, so it keeps the last announced level across instances; the popup shows only when
		/// the current level is above it.
		/// </summary>
		public static int heroNewLv=0;
		public int CurrentGuideId = -1;
		public PlayerUpgradeFrame(int id)
            : base(id)
        {
 			Instance = this;
			isModal = true;
        }

		public static PlayerUpgradeFrame Instance = null;

        public override void Active()
        {
			base.Active();
			CallWapperFunction("InitUI", heroNewLv);
			App.SoundMgr.Play(AudioResources.levelup);
		}
		
		public override void DeActive ()
		{
			base.DeActive ();
			// Clears the guide id on every deactivation, so a guide id has to be set again each
			// time the popup is shown.
			CurrentGuideId = -1;
		}
		
		public bool NeedShow()
		{
			DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
			int levelCur = user.ViewUser.level;
			return levelCur > heroNewLv;
		}

	    public bool TryToShow()
	    {
		    bool result = false;

			DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
		  	int levelCur = user.ViewUser.level;
			// For example, with heroNewLv 4 and level 6 the result is true, heroNewLv becomes 6,
			// rewards come from the config for level 5, and the praise title is formatted with 7.
			// Equal levels return false and show nothing.
			if(levelCur > heroNewLv)
			{
				result = true;
				heroNewLv = levelCur;
				
				if (App.Game.DataSysMgr.DataSysUser.EvaluationType == 1)
                {
                    // The flag is cleared before showing, so the praise frame replaces the upgrade
                    // popup only once.
                    App.Game.DataSysMgr.DataSysUser.EvaluationType = 0;
                    PBUserLevelConf pBUserLevelConf = App.Game.ConfigureMgr.GetUserLevelConf(heroNewLv - 1);
                    List<int> d = new List<int>();
                    // Rewards are flattened in triples of type, level and count, so two rewards
                    // give a list of six ints.
                    foreach (PBConfReward reward in pBUserLevelConf.levelUpRewards)
                    {
                        d.Add(reward.type);
                        d.Add(reward.level);
                        d.Add(reward.count);
                    }

                    AppPraiseFrame.Instance.Rewards = d;
                    AppPraiseFrame.Instance.Title = string.Format(MultilanguageMgr.GetMutiText("evaluate_100002"), heroNewLv + 1);
                    App.Game.GUIFrameMgr.Active((int)GUIFrameID.AppPraiseFrame);
                    AppPraiseFrame.Instance.OnClose = () => this.HandleCloseUpgradePlayerMsg(null);//after close appPraiseFram, PlayerUpgradeFrame can be close
                }
                else
                {
                    App.Game.GUIFrameMgr.Active((int)GUIFrameID.PlayerUpgradeFrame);
                }
			}
			
			return result;
	    }
		
        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(Base.Util.SysUtil.StringToHash("PlayerUpgradeCloseMsg"), HandleCloseUpgradePlayerMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(Base.Util.SysUtil.StringToHash("PlayerUpgradeCloseMsg"), HandleCloseUpgradePlayerMsg);
		}

		public void HandleCloseUpgradePlayerMsg(GUIMsg msg)
		{
			App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.PlayerUpgradeFrame);
			App.SoundMgr.Play(AudioResources.bubble);
			if (CurrentGuideId != -1)
			{
			    config.PBGuideConf conf = App.Game.ConfigureMgr.GetGuideConf(CurrentGuideId);
				// The new-feature popup is shown only when the guide config has non-empty pop
				// text.
				if (!string.IsNullOrEmpty(conf.popText))
				{
					NewFeatureFrame.Instance.Conf = conf;
					App.Game.GUIFrameMgr.Active((int)GUIFrameID.NewFeatureFrame);
				}
			}
		}

		public override bool OnAndroidBackButton()
		{
			return true;
		}
	}
}
