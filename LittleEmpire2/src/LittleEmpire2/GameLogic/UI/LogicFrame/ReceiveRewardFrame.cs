/*
 * A modal pop-up that lists reward entries. A caller fills Rewards, sets the display flags and may
 * call SetTitle, then activates the frame. Active pushes the title, the number flags, the secret
 * flag and finally the reward list to the wrapper. DeActive puts the title, the flags and ViewType
 * back to their defaults so the next caller starts clean, refreshes ActivityRewardFrame if frame
 * 0x6a is active, and raises OnClose. The close-button message goes through the frame manager,
 * which ends up in DeActive.
 */
namespace LittleEmpire2.GameLogic.UI.LogicFrame
{
    using LittleEmpire2.Base.Util;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using view;

    public class ReceiveRewardFrame : GUIFrame
    {
        public List<PBViewReward> Rewards;
        private string customTitle;
        /// <summary>
        /// Set by the constructor, so it points at the most recently constructed instance.
        /// </summary>
        public static ReceiveRewardFrame Instance = null;
        public bool ShowNum = true;
        public bool ShowNumZero = false;
        public bool ShowPrivateDesc = false;
        public bool ShowSecret = false;
        public bool ShowSelfHeros = false;
        public const int ViewTypeForDefault = 1;
        /// <summary>
        /// Starts at 1, the value of ViewTypeForDefault, and DeActive sets it back to 1 on every
        /// close.
        /// </summary>
        public int ViewType = 1;
        public const int ViewTypeForEquipDecompose = 3;
        public const int PreviewReward = 4;
        public const int UseStaminaItem = 5;
        public const int ViewTypeForEquipReset = 6;
        public const int ViewTypeForExchangeGift = 7;
        public const int ViewTypeForExchangeMultiGift = 8;
        public const int ViewTypeForHeroReset = 2;
        public const int ViewTypeForArenaBuyRankReward = 9;
        public const int ViewTypeForArenaDailyReward = 10;
        public const int ViewTypeForResearchPoint = 11;

        // Methods
        public ReceiveRewardFrame(int id) : base(id)
        {
            this.isModal = true;
            this.needBlurScene = false;
            this.needResBarType = ENeedResBarType.eIgnore;
            Instance = this;
        }

        public override void Active()
        {
            // Rewards must be assigned before activation. With an empty list the whole body is
            // skipped, including base.Active, so the frame does not open at all.
            if (this.Rewards.Count > 0)
            {
                base.Active();
                // A title stored by SetTitle takes priority. Otherwise SetTitle is sent with null.
                if (this.customTitle != null)
                {
                    this.CallWapperFunction("SetCustomTitle", this.customTitle);
                }
                else
                {
                    this.CallWapperFunction("SetTitle", null);
                }
                this.CallWapperFunction("SetShowNum", this.ShowNum);
                this.CallWapperFunction("SetShowNumZero", this.ShowNumZero);
                this.CallWapperFunction("ShowSecret", this.ShowSecret);
                this.CallWapperFunction("SetData", this.Rewards);
            }
        }

        public override void DeActive()
        {
            // The title and flags are cleared on every close, so each caller must set them again
            // before the next activation.
            this.customTitle = null;
            this.ShowSecret = false;
            this.ShowSelfHeros = false;
            this.ShowNum = true;
            this.ShowNumZero = false;
            this.ShowPrivateDesc = false;
            this.ViewType = 1;
            base.DeActive();
            if (App.Game.GUIFrameMgr.IsActive(0x6a))
            {
                ActivityRewardFrame.Instance.Refresh();
            }
            // Handlers are invoked after the reset and are never removed here, so subscribers stay
            // attached across later openings.
            if (this.OnClose != null)
            {
                this.OnClose();
            }
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("OnReceiveRewardCloseBtn"), new GUIMsgMgr.GUIMsgHandler(this.OnReceiveRewardCloseBtn));
        }

        private void OnReceiveRewardCloseBtn(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(this.ID, false);
        }

        /// <summary>
        /// Goes straight to the wrapper instead of being stored. Active does not reapply it and
        /// DeActive does not clear it.
        /// </summary>
        public void SetExtraTitle(string S)
        {
            this.CallWapperFunction("SetExtraTitle", S);
        }

        /// <summary>
        /// Only stored here. It takes effect at the next Active and is cleared by DeActive.
        /// </summary>
        public void SetTitle(string S)
        {
            this.customTitle = S;
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnReceiveRewardCloseBtn"), new GUIMsgMgr.GUIMsgHandler(this.OnReceiveRewardCloseBtn));
            base.UnRegisterHandlers(mgr);
        }

        // Events
        public event Action OnClose;
    }
}
