using System;
using System.Collections.Generic;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// A message that, when GUIMsgMgr handles it, calls functionName on the sender's object and its
    /// parents (a list item telling the screen that holds it), instead of a registered handler.
    /// </summary>
    public class GUISendUpwardsMsg : GUIMsg
    {
        private GameObject sender;
        private string functionName;
        private object param;
        private SendMessageOptions options;

        public GUISendUpwardsMsg(GameObject sender, string functionName, object param = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
            : base(functionName)
        {
            this.sender = sender;
            this.functionName = functionName;
            this.param = param;
            this.options = options;
        }

        public override void Execute(Dictionary<int, Delegate> handlerDic)
        {
            // A sender destroyed while the message waited has no parents left to tell.
            if (sender != null)
            {
                sender.SendMessageUpwards(functionName, param, options);
            }
        }
    }
}
