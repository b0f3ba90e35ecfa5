/*
 * Confirms unlocking the skill whose ID is held in GID; GID must be set before Active runs, since
 * Active passes it to InitUI. On LearnSkillConfirm the user's skill book count is checked against
 * the skill's learnCost, and a shortfall shows a toast and stops. Otherwise the frame closes and
 * the open-skill request is sent, and a successful reply activates the skill in
 * HeroSkillManageFrame and, if the battle frame is active, refreshes its skills.
 */
using LittleEmpire2.Base;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.LogicObjs;
using UnityEngine;
using LittleEmpire2.GameLogic.HttpMsgSender;
using rpc;
using config;
using view;

namespace LittleEmpire2.GameLogic.UI
{
    public class SkillActiveFrame : GUIFrame
    {
        /// <summary>
        /// Read again inside the reply callback, so changing it before the reply arrives changes
        /// which skill gets activated.
        /// </summary>
        public int GID = 0;
        public SkillActiveFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = false;
        }


        public static SkillActiveFrame Instance = null;

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            mgr.RegisterHandler(SysUtil.StringToHash("CloseActiveSkill"), HandleCloseActiveSkill);
            mgr.RegisterHandler(SysUtil.StringToHash("LearnSkillConfirm"), HandleLearnSkillConfirm);
        }
        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseActiveSkill"),HandleCloseActiveSkill);
            mgr.UnRegisterHandler(SysUtil.StringToHash("LearnSkillConfirm"), HandleLearnSkillConfirm);
        }
        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitUI", GID);

            view.PBViewItem item = App.Game.DataSysMgr.DataSysUser.GetSkillBookItem();
        }
       
       
        private void HandleCloseActiveSkill(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(ID);
        }

      
        void HandleLearnSkillConfirm(GUIMsg msg)
        {
            int ExistCount = App.Game.DataSysMgr.DataSysUser.GetSkillBookCount();
            PBSkillConf skillConf = App.Game.ConfigureMgr.GetSkillConf(GID);

            // Example: with 2 books and a learnCost of 3 the toast shows and nothing is sent; with
            // 3 books the request goes out.
            if (ExistCount < skillConf.learnCost)//不足
            {
                string text = MultilanguageMgr.GetMutiText("text_1624");
                UICommon.ShowToast(text);
                return;
            }

            App.Game.GUIFrameMgr.DeActive(ID);

            Http_HeroManagemnet_Sender.SendPBMainHeroOpenSkillMessage(GID, (PBBaseMessage req, PBBaseMessage res) =>
            {
                PBMainHeroOpenSkillMessage openSkillMsg = res.mainHeroOpenSkill;
                if (openSkillMsg.commonResponse.success)
                {
                    HeroSkillManageFrame.Instance.ActiveNewSkill(GID);

                    if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.BattleMainFrame))
                    {
                        BattleMainFrame.Instance.CallWapperFunction("RefreshSkills", null);
                    }

                }
            });
        }
    }
}
