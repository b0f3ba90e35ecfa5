/*
 * Passes each successful artifact-enhance reply to the delegate stored in the static
 * EnhanceCallback; failed replies, and replies while no callback is set, are ignored.
 */
using rpc;
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.LogicObjs;
using Vector3 = UnityEngine.Vector3;
using LittleEmpire2.GameLogic.DataSystem;
using view;
using LittleEmpire2.GameLogic.UI.Utils;

namespace LittleEmpire2.GameLogic.HttpMsgHandler
{
    public static class HttpArtifactHandler
    {
        public delegate void EnhanceCallbackDelegate(PBArtifactEnhanceMessage response);
        /// <summary>
        /// A single shared slot: assigning to it replaces the previous handler, while += adds
        /// another one to the invocation list.
        /// </summary>
        public static EnhanceCallbackDelegate EnhanceCallback;

        public static void HandleArtifactEnhanceResponse(PBBaseMessage baseMsg)
        {
            PBArtifactEnhanceMessage msg = baseMsg.artifactEnhance;
            if (msg.commonResponse.success)
            {
                if (EnhanceCallback != null) EnhanceCallback(msg);
            }

        }
    }
}
