using System;
using System.Reflection;
using rpc;


namespace LittleEmpire2.Base.Network.Http
{
    public static class PBBaseMessageExtension
    {
        /// <summary>
        /// Looks for a PBBaseMessage property named after the action, first with the first letter
        /// lowercased, then exactly (Login tries "login" and then "Login"), else takes the message the
        /// reply sets. It then reads that value's commonResponse property.
        /// </summary>
        public static PBCommonResponse GetCommonResponseOfAction(this PBBaseMessage message, PBBaseMessage.Action action)
        {
            string actionName = action.ToString();
            string[] checkNames = { actionName.Substring(0, 1).ToLower() + actionName.Substring(1), actionName };
            PropertyInfo pi = null;

            for (int i = 0; i < checkNames.Length && pi == null; ++i)
            {
                pi = typeof(PBBaseMessage).GetProperty(checkNames[i]);
            }

            // Most actions hold their message under another name (CHARGE_GET_REWARD in chargeGetReward):
            // then it is the one message property that the reply sets.
            foreach (PropertyInfo candidate in typeof(PBBaseMessage).GetProperties())
            {
                if (pi == null && candidate.PropertyType.GetProperty("commonResponse") != null && candidate.GetValue(message, null) != null)
                    pi = candidate;
            }

            // Throws if no such property exists or its value is null.
            Object msg = pi.GetGetMethod().Invoke(message, null);
            Type msgType = msg.GetType();
            PropertyInfo commonResponsePi = msgType.GetProperty("commonResponse");
            PBCommonResponse commonResponse = (PBCommonResponse)commonResponsePi.GetGetMethod().Invoke(msg, null);

            return commonResponse;
        }
    }
}
