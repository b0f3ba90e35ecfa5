/*
 * Shows the arena rank-up popup, or the app rating prompt in its place. TrytoShow picks between
 * them from the user's EvaluationType. The popup refreshes through the wrapper on Active and hides
 * on the CloseJJCRankUp message.
 */
using LittleEmpire2.Base.Util;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI
{
    public class JJCRankUpFrame : GUIFrame
    {
        public static JJCRankUpFrame Instance = null;
        public JJCRankUpFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = false;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseJJCRankUp"), HandleCloseJJCRankUp);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseJJCRankUp"), HandleCloseJJCRankUp);
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("RefreshUI");
        }

        void HandleCloseJJCRankUp(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(ID);
        }

        public void TrytoShow()
        {
            //第一时间弹出评价提示
            if (App.Game.DataSysMgr.DataSysUser.EvaluationType == 3)
            {
                // Cleared to 0 before the prompt opens, so this branch runs once until the value
                // is set to 3 again.
                App.Game.DataSysMgr.DataSysUser.EvaluationType = 0;
                // Reward list for the prompt: a fixed item id, 0, and BattleListFrame's
                // bestRankMojo.
                System.Collections.Generic.List<int> items=new System.Collections.Generic.List<int>();
                items.Add(98000002);
                items.Add(0);
                items.Add(BattleListFrame.Instance.bestRankMojo);
                AppPraiseFrame.Instance.Rewards = items;
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.AppPraiseFrame);
                // Title and OnClose are assigned after AppPraiseFrame has been activated, and the
                // title is formatted with BattleListFrame's BestCurrentRank.
                AppPraiseFrame.Instance.Title = string.Format(MultilanguageMgr.GetMutiText("evaluate_100003"), BattleListFrame.Instance.BestCurrentRank);
                // Closing the prompt runs this frame's close handler, which deactivates this
                // frame's ID.
                AppPraiseFrame.Instance.OnClose = () =>
                {
                    HandleCloseJJCRankUp(null);

                };
            }
            else
            {
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.JJCRankUpFrame);
            }
            
        }
    }
}
