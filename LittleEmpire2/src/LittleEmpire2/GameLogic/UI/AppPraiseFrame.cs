/*
 * Modal frame with scene blur whose activation calls the wrapper's InitUI with null, while
 * Rewards, Title and OnClose are public fields rather than call arguments. DeActive clears Rewards
 * after the base deactivation, so Rewards must be assigned again before each opening. Title and
 * OnClose keep their last values.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Storage;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.HttpMsgSender;
using view;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// 应用好评界面
    /// </summary>
    public class AppPraiseFrame : GUIFrame
    {
        public List<int> Rewards;
        public string Title;
        public Action OnClose;
        public static AppPraiseFrame Instance = null;
        public AppPraiseFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
        }

        public override void Active()
        {
            base.Active();
            CallWapperFunction("InitUI", null);
        }

        public override void DeActive()
        {
            base.DeActive();
            // Runs after base.DeActive, so the list is still set during the base step.
            this.Rewards = null;
        }

    }
}
