using System;
using System.Collections.Generic;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// The message hub between frames. Frames register a handler under the hash of a message name;
    /// SendMsg queues a message and Update hands each queued message to the handlers of its ID.
    /// </summary>
    public class GUIMsgMgr
    {
        public delegate void GUIMsgHandler(GUIMsg msg);

        private Dictionary<int, Delegate> handlerDic = new Dictionary<int, Delegate>();
        private Queue<GUIMsg> msgs = new Queue<GUIMsg>();

        public void Start()
        {
        }

        public void Shutdown()
        {
            msgs.Clear();
            handlerDic.Clear();
        }

        public void RegisterHandler(int id, GUIMsgHandler handler)
        {
            if (handler == null)
            {
                return;
            }
            Delegate old;
            handlerDic.TryGetValue(id, out old);
            handlerDic[id] = Delegate.Combine(old, handler);
        }

        public void UnRegisterHandler(int id, GUIMsgHandler handler)
        {
            Delegate old;
            if (handler == null || !handlerDic.TryGetValue(id, out old))
            {
                return;
            }
            Delegate left = Delegate.Remove(old, handler);
            if (left == null)
            {
                handlerDic.Remove(id);
            }
            else
            {
                handlerDic[id] = left;
            }
        }

        public void RegisterHandler(uint id, GUIMsgHandler handler)
        {
            RegisterHandler((int)id, handler);
        }

        public void UnRegisterHandler(uint id, GUIMsgHandler handler)
        {
            UnRegisterHandler((int)id, handler);
        }

        /// <summary>
        /// Registers under the hash of the message name, as GUIMsg computes it.
        /// </summary>
        public void RegisterHandler(string name, GUIMsgHandler handler)
        {
            RegisterHandler(LittleEmpire2.Base.Util.SysUtil.StringToHash(name), handler);
        }

        public void UnRegisterHandler(string name, GUIMsgHandler handler)
        {
            UnRegisterHandler(LittleEmpire2.Base.Util.SysUtil.StringToHash(name), handler);
        }

        /// <summary>
        /// Queues the message for the next Update; a message nobody listens for is dropped there.
        /// </summary>
        public void SendMsg(GUIMsg msg)
        {
            if (msg != null)
            {
                msgs.Enqueue(msg);
            }
        }

        public void Update()
        {
            // Messages sent by handlers during this loop are handled in the same Update.
            while (msgs.Count > 0)
            {
                msgs.Dequeue().Execute(handlerDic);
            }
        }
    }
}
