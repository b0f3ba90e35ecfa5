/*
 * Sends a periodic sync request during normal play. UpdataPerSec adds Delta to IntervalTime; once
 * the total passes 90 and the HTTP manager is idle, it sends the request and restarts the count.
 * ResetIntervalTime lets other code restart it.
 */
using UnityEngine;

using LittleEmpire2.GameLogic;
using LittleEmpire2.Base.NetWork;

using view;
using config;
using LittleEmpire2.GameLogic.GameState;

namespace LittleEmpire2.GameLogic.DataSystem
{
    public class DataSysNet : DataSys
    {
        public static DataSysNet Instance = null;

        private const float SyncDuration = 90f;
        private float IntervalTime = 0f;

        public HttpMsg SaveMsg;

        public DataSysNet(int id) : base(id)
        {
            Instance = this;
        }

        public void Init()
        {
        }

        public float GetIntervalTime()
        {
            return IntervalTime;
        }

        public void ResetIntervalTime()
        {
            IntervalTime = 0f;
        }

        public void UpdataPerSec(int Delta)
        {
            // While NeedCg is set, or during login or 3D battle, the total does not grow.
            if (App.Game.NeedCg) return;
            if (App.Game.GameStateMgr.ActiveState is LoginState ||
                App.Game.GameStateMgr.ActiveState is  Battle3DState) return;
            IntervalTime += Delta;
            if (IntervalTime > SyncDuration)
            {
                // If the HTTP manager is busy, the total is kept and the sync goes out on the
                // first idle tick; with Delta 1 it fires once the total reaches 91.
                if(LittleEmpire2.Base.Network.Http.HttpManagerBase.SendingState.Idle==App.HttpManager.State)
                {
                    HttpMsgSender.HttpGeneralSender.SendSyncRequest(null);
                    IntervalTime = 0f;
                }
            }
        }

        public override void Update()
        {
        }
    }
}
