using System.Collections.Generic;

namespace LittleEmpire2.GameLogic.DataSystem
{
    /// <summary>
    /// The chat messages in arrival order, and the cool down after a world or alliance message:
    /// WorldChatCoolDown counts down from 0 to minus the configured worldChatCD, in seconds.
    /// </summary>
    public class DataSysTalk : DataSys
    {
        public List<TalkItemInfo> TalkInfos = new List<TalkItemInfo>();
        public bool IsWorldChatCoolDown = false;
        public bool IsAllianceForbidden = false;
        public int WorldChatCoolDown = 0;

        public DataSysTalk(int id)
            : base(id)
        {
        }

        /// <summary>
        /// A message that comes back with the request id of one already listed takes its place.
        /// </summary>
        public void AddOrUpdateInfo(TalkItemInfo info)
        {
            int index = TalkInfos.FindIndex(e => e.MsgId == info.MsgId);
            if (index >= 0)
                TalkInfos[index] = info;
            else
                TalkInfos.Add(info);
        }

        public void Reset()
        {
            IsWorldChatCoolDown = false;
            IsAllianceForbidden = false;
            WorldChatCoolDown = 0;
        }

        public void UpdataPerSec(int Delta)
        {
            if (!IsWorldChatCoolDown && !IsAllianceForbidden) return;
            WorldChatCoolDown -= Delta;
            if (App.Game.ConfigureMgr.Cfg.globalConf.worldChatCD + WorldChatCoolDown <= 0)
            {
                Reset();
            }
        }

        public override void Release()
        {
            TalkInfos.Clear();
            Reset();
        }
    }
}
