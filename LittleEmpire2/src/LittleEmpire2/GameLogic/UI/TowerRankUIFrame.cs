/*
 * A modal tower ranking board drawn over a blurred scene. Each activation finds the list populator
 * and requests the top ranks from the server, and the reply fills the list and the player's own
 * rank. TowerRankList keeps a copy of the rows until the frame is deactivated.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using view;

namespace LittleEmpire2.GameLogic.UI
{
    public class TowerRankUIFrame : GUIFrame
    {
        InfiniteListPopulator listPopulator;

        /// <summary>
        /// Holds the rows of the last successful reply sorted by rank; replaced on each success and
        /// emptied by DeActive.
        /// </summary>
        public List<PBViewRaidTowerRankItem> TowerRankList = new List<PBViewRaidTowerRankItem>();

        public static TowerRankUIFrame Instance = null;

        public TowerRankUIFrame(int id) : base(id)
        {
			Instance = this;
			isModal = true;
            needBlurScene = true;
		}

        #region Ctrl message handler

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseTowerRankUI"), OnTowerRankUIClose);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseTowerRankUI"), OnTowerRankUIClose);
        }

        public override void Active()
        {
            base.Active();
            listPopulator = root.GetComponentInChildren<InfiniteListPopulator>();
            Refresh();
        }

        public override void DeActive()
        {
            base.DeActive();
            TowerRankList.Clear();
        }

        /// <summary>
        /// Asynchronous: the list changes only when the callback gets a successful reply, and on
        /// failure both the list and TowerRankList keep their earlier content.
        /// </summary>
        public void Refresh()
        {
            HttpTowerRaidSender.SendGetRaidTowerTopRankRequest((msgReq, msgRsp) =>
            {
                if (msgRsp.getRaidTowerTopRank.commonResponse.success)
                {
                    List<PBViewRaidTowerRankItem> temp = new List<PBViewRaidTowerRankItem>();
                    temp.AddRange(msgRsp.getRaidTowerTopRank.response.topRankItems);
                    // Rows are sorted ascending by rank, so rank 1 comes first whatever order the
                    // server sent.
                    temp = temp.OrderBy(item => item.rank).ToList();
                    TowerRankList.Clear();
                    TowerRankList.AddRange(temp);

                    ArrayList items = new ArrayList();
                    foreach (PBViewRaidTowerRankItem rank in temp)
                    {
                        items.Add(rank);
                    }

                    listPopulator.InitTableView(items);
                    // myRank goes to the view separately from the list rows.
                    Instance.CallWapperFunction("RefreshRank", msgRsp.getRaidTowerTopRank.response.myRank);
                }
            });
        }

        private void OnTowerRankUIClose(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.TowerRankUIFrame, false);
            App.SoundMgr.Play(LittleEmpire2.Base.Sound.AudioResources.bubble);
        }

        #endregion
    }
}
