using System;
using System.Reflection;
using rpc;


namespace LittleEmpire2.Base.Network.Http
{
    public static class PBBaseMessageExtension
    {
        /// <summary>
        /// Looks for a PBBaseMessage property named after the action, first with the first letter
        /// lowercased, then exactly. For example, Login tries "login" and then "Login". It then
        /// reads that value's commonResponse property.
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

            // Throws if neither name exists or the property value is null.
            Object msg = pi.GetGetMethod().Invoke(message, null);
            Type msgType = msg.GetType();
            PropertyInfo commonResponsePi = msgType.GetProperty("commonResponse");
            PBCommonResponse commonResponse = (PBCommonResponse)commonResponsePi.GetGetMethod().Invoke(msg, null);

            return commonResponse;
        }
    }
}
