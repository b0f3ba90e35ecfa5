/*
 * A modal, blurred preview of tower chest rewards: on each activation it finds the list populator
 * under the frame root and fills it from the raid tower config, and a close message deactivates
 * the frame and plays a sound.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using config;
using LittleEmpire2.GameLogic.Conf;

namespace LittleEmpire2.GameLogic.UI
{
    public class TowerChestPreviewUIFrame : GUIFrame
    {
        private InfiniteListPopulator listPopulator;

        /// <summary>
        /// Set by the constructor to the most recently constructed frame.
        /// </summary>
        public static TowerChestPreviewUIFrame Instance = null;

        public TowerChestPreviewUIFrame(int id) : base(id)
        {
			Instance = this;
			isModal = true;
            needBlurScene = true;
		}

        #region Ctrl message handler

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseTowerChestPreview"), OnTowerChestPreViewUIClose);

        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseTowerChestPreview"), OnTowerChestPreViewUIClose);
        }

        public override void Active()
        {
            base.Active();

            listPopulator = root.GetComponentInChildren<InfiniteListPopulator>();

            Refresh();
        }

        /// <summary>
        /// Copies raidTowerConf, orders it by gid ascending and keeps only the gids of entries with
        /// at least one reward, so list items are gid values rather than config objects. For
        /// example, gids 3, 1, 2 with rewards only on 1 and 3 give [1, 3]. listPopulator must
        /// already have been set by Active.
        /// </summary>
        public void Refresh()
        {
            
            List<PBRaidTowerConf> towerList = new List<PBRaidTowerConf>();
            towerList.AddRange(App.Game.ConfigureMgr.Cfg.raidTowerConf);
            towerList = towerList.OrderBy(item => item.gid).ToList();

            ArrayList items = new ArrayList();
            foreach (PBRaidTowerConf raid in towerList)
            {
                if (raid.reward.Count != 0)
                {
                    items.Add(raid.gid);
                }
            }

            listPopulator.InitTableView(items);
        }

        private void OnTowerChestPreViewUIClose(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.TowerChestPreviewUIFrame, false);
            App.SoundMgr.Play(LittleEmpire2.Base.Sound.AudioResources.bubble);
        }

        #endregion
    }
}
