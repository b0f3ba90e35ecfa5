/*
 * Modal activity frame with a show animation. Activation clears and then rebuilds the activity
 * icons through wrapper functions, and deactivation refreshes the main UI values after the base
 * runs. The fund-join handler checks the user's VIP level and then their mojo against
 * JoinFundVipLv and JoinFundCost, which are public and not set in this class. It sends a buy-item
 * request if both checks pass; otherwise it hands off to the shop's insufficient-mojo handling or
 * shows a toast naming the required level.
 */
namespace LittleEmpire2.GameLogic.UI
{
    using LittleEmpire2.Base.Sound;
    using LittleEmpire2.Base.Util;
    using LittleEmpire2.GameLogic.DataSystem;
    using LittleEmpire2.GameLogic.HttpMsgSender;
    using LittleEmpire2.GameLogic.UI;
    using LittleEmpire2.GameLogic.UI.Utils;
    using System;

    internal class ActivityFrame : GUIFrame
    {
        /// <summary>
        /// Mojo needed to join, compared with ViewUser.mojo using &gt;=; it defaults to 0, so the
        /// cost check passes until a value is assigned.
        /// </summary>
        public int JoinFundCost;
        /// <summary>
        /// Required VIP level, compared with the user's level plus one. Example: with JoinFundVipLv
        /// 5, a user at vipLevel 4 passes (4 + 1 &gt;= 5) and one at 3 gets the toast.
        /// </summary>
        public int JoinFundVipLv;
        public static ActivityFrame Instance = null;

        public ActivityFrame(int id) : base(id)
        {
            Instance = this;
            this.isModal = true;
            this.haveShowAnimation = true;
        }

        public override void Active()
        {
            base.Active();
            // Clearing first means each activation rebuilds the icons from an empty state.
            base.CallWapperFunction("ClearActivityIcon", null);
            base.CallWapperFunction("InitActivityIcon", null);
        }

        public override void DeActive()
        {
            base.DeActive();
            MainUIFrame.Instance.UpdateMainUIValue();
        }

        public void HandleAddMojoMsg(GUIMsg msg)
        {
            UIUtils.ShowBuyDiamondFrame();
        }

        public void HandleJoinInFund(GUIMsg msg)
        {
            // Data system 14 is cast to DataSysUser; its ViewUser supplies both the VIP level and
            // the mojo count.
            DataSysUser dataSys = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
            if ((dataSys.ViewUser.vip.vipLevel + 1) >= this.JoinFundVipLv)
            {
                if (dataSys.ViewUser.mojo >= this.JoinFundCost)
                {
                    HttpItemSender.SendBuyItemRequset(0x2faf0ae, 0, 1, 0L);
                }
                else
                {
                    ShopFrame.Instance.DealInsufficientMojo();
                }
            }
            else
            {
                string mutiText = MultilanguageMgr.GetMutiText("text_1014");
                // The localised text holds a {0} placeholder, filled with the required level by
                // plain string replacement.
                mutiText = mutiText.Replace("{0}", this.JoinFundVipLv.ToString());
                UICommon.ShowToast(mutiText, 0f);
            }
            // The click sound plays after whichever branch ran, on every outcome.
            App.SoundMgr.Play(AudioResources.clickbutton, false, false, 1f);
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseActivityFrmMsg"), new GUIMsgMgr.GUIMsgHandler(this.HandleCloseActivityFrmMsg));
            mgr.RegisterHandler(SysUtil.StringToHash("JoinInFund"), new GUIMsgMgr.GUIMsgHandler(this.HandleJoinInFund));
            mgr.RegisterHandler(SysUtil.StringToHash("AddMojoMsg"), new GUIMsgMgr.GUIMsgHandler(this.HandleAddMojoMsg));
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseActivityFrmMsg"), new GUIMsgMgr.GUIMsgHandler(this.HandleCloseActivityFrmMsg));
            mgr.UnRegisterHandler(SysUtil.StringToHash("JoinInFund"), new GUIMsgMgr.GUIMsgHandler(this.HandleJoinInFund));
            mgr.UnRegisterHandler(SysUtil.StringToHash("AddMojoMsg"), new GUIMsgMgr.GUIMsgHandler(this.HandleAddMojoMsg));
        }

        /// <summary>
        /// Lets other code ask the wrapper to redraw; unlike Active, it does not clear and rebuild
        /// the icons.
        /// </summary>
        public void Refresh()
        {
            base.CallWapperFunction("Refresh", null);
        }

        private void HandleCloseActivityFrmMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(0x68, false);
        }
    }
}
