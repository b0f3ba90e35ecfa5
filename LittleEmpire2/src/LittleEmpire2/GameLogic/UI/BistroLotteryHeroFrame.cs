/*
 * Holds three modal result frames for hero recruiting. BistroFrame fills the reward list, type and
 * LotteryType of the One and Ten frames before activating them. When either of those frames
 * closes, it offers the rune frame a chance to come back and, if the artifact synthesis frame is
 * open, asks it to refresh its lottery panel. The hero frame returns to the rune frame on close
 * only while the ten-draw frame is not active, which leaves that step to the ten frame's own
 * close. On the back button, all three run their wrapper's Stop instead of deactivating directly.
 */
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using System.Collections.Generic;
using UnityEngine;
using view;
namespace LittleEmpire2.GameLogic.UI
{
    public class BistroLotteryHeroFrame : GUIFrame
    {
        static public BistroLotteryHeroFrame Instance = null;
 
        public BistroLotteryHeroFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = true;
        }

        #region Message Handlers
        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
        }
        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
        }
        #endregion


        public PBViewUserReward RewardHero;
        #region Callbacks
        public override void Active()
        {
            base.Active();
        }
        public override void DeActive()
        {
            base.DeActive();
            OnPostHandler();
        }
        /// <summary>
        /// The back press goes through the wrapper's Stop rather than closing the frame here.
        /// </summary>
        public override bool OnAndroidBackButton()
        {
            CallWapperFunction("Stop", null);
            return true;
        }

        void OnPostHandler()
        {
            // While the ten-draw frame is still open, its own DeActive calls TryActive later, so
            // it is not called here.
            if (!App.Game.GUIFrameMgr.IsActive(GUIFrameID.BistroLotteryTenFrame))
            {
                RuneActiveFrame.Instance.TryActive();
            }
        }
        #endregion
    }

    public class BistroLotteryOneFrame : GUIFrame
    {
        static public BistroLotteryOneFrame Instance = null;
        public int LotteryType;
        /// <summary>
        /// BistroFrame.OnOneChest fills this with Clear then AddRange, so it holds only the latest
        /// draw.
        /// </summary>
        public List<PBViewUserReward> rewards = new List<PBViewUserReward>();
        public BistroLotteryType type = BistroLotteryType.ELottery;
        public BistroLotteryOneFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = true;
        }

        #region Message Handlers
        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
        }
        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
        }
        #endregion


       
        #region Callbacks
        public override void Active()
        {
            base.Active();
        }
        public override void DeActive()
        {
            base.DeActive();
            // This runs after base.DeActive, and the artifact synthesis refresh below happens only
            // when that frame is currently active.
            RuneActiveFrame.Instance.TryActive();
            // 计算英雄碎片时, 需要查询刚获得的碎片
            if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.ArtifactSynthesisFrame))
            {
                ArtifactSynthesisFrame.Instance.CallWapperFunction("RefreshLotteryPanel", null);
            }
        }
        public override bool OnAndroidBackButton()
        {
            CallWapperFunction("Stop", null);
            return true;
        }

        #endregion
    }

    public class BistroLotteryTenFrame : GUIFrame
    {
        static public BistroLotteryTenFrame Instance = null;
        public int LotteryType;
        /// <summary>
        /// BistroFrame.OnTenChest fills this. It also receives any response from a single-draw
        /// button whose reward count is not exactly one.
        /// </summary>
        public List<PBViewUserReward> rewards = new List<PBViewUserReward>();
        public BistroLotteryType type = BistroLotteryType.ELottery;

        public BistroLotteryTenFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = false;
        }

        #region Message Handlers
        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
        }
        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
        }
        #endregion

        #region Callbacks
        public override void Active()
        {
            base.Active();
        }
        public override void DeActive()
        {
            base.DeActive();
            RuneActiveFrame.Instance.TryActive();
            // 计算英雄碎片时, 需要查询刚获得的碎片
            if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.ArtifactSynthesisFrame))
            {
                ArtifactSynthesisFrame.Instance.CallWapperFunction("RefreshLotteryPanel", null);
            }
        }
        public override bool OnAndroidBackButton()
        {
            CallWapperFunction("Stop", null);
            return true;
        }

        #endregion
    }
}
