/*
 * A modal sweep result screen over a blurred scene. Each activation finds the list populator and
 * sends a tower sweep request, so opening the frame is what triggers the sweep, and a successful
 * reply lists the rewards by raid gid. Closing deactivates the frame, asks the tower raid frame to
 * refresh and plays a sound.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using rpc;

namespace LittleEmpire2.GameLogic.UI
{
    public class TowerSweepUIFrame : GUIFrame
    {
        InfiniteListPopulator listPopulator;

        public static TowerSweepUIFrame Instance = null;

        public TowerSweepUIFrame(int id) : base(id)
        {
			Instance = this;
			isModal = true;
            needBlurScene = true;
		}

        #region Ctrl message handler

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseTowerSweepUI"), OnCloseTowerSweepUI);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseTowerSweepUI"), OnCloseTowerSweepUI);
        }

        public override void Active()
        {
            base.Active();

            listPopulator = root.GetComponentInChildren<InfiniteListPopulator>();

            Refresh();
        }

        /// <summary>
        /// Nothing changes on a failed reply; on success the reward entries are ordered by raidGid
        /// ascending and passed to the populator unchanged.
        /// </summary>
        public void Refresh()
        {
            HttpTowerRaidSender.SendTowerSweepRequest((msgReq, msgRsp) =>
            {
                if (msgRsp.raidTowerSweep.commonResponse.success)
                {
                    List<PBRaidTowerSweepMessage.PBTowerSweepReward> temp = new List<PBRaidTowerSweepMessage.PBTowerSweepReward>();
                    temp.AddRange(msgRsp.raidTowerSweep.response.result);
                    temp = temp.OrderBy(item => item.raidGid).ToList();

                    ArrayList items = new ArrayList();
                    foreach (PBRaidTowerSweepMessage.PBTowerSweepReward rank in temp)
                    {
                        items.Add(rank);
                    }

                    listPopulator.InitTableView(items);
                }
            });
        }

        /// <summary>
        /// TowerRaidUIFrame.Instance must already have been constructed, since its view is told to
        /// refresh once the sweep screen closes.
        /// </summary>
        private void OnCloseTowerSweepUI(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.TowerSweepUIFrame, false);
            TowerRaidUIFrame.Instance.CallWapperFunction("RefreshUI", null);
            App.SoundMgr.Play(LittleEmpire2.Base.Sound.AudioResources.bubble);
        }

        #endregion
    }
}
