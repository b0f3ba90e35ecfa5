/*
 * Base for input-driven camera controllers: it holds the listener that derived constructors create
 * and register, and its Release and Update do nothing unless overridden.
 */
using LittleEmpire2.Base.InputManager;

namespace LittleEmpire2.GameLogic.Operation
{
    public abstract class OperationMgr
    {
        protected InputActionListener listener;
        /// <summary>
        /// Reads false and ignores writes while no listener exists.
        /// </summary>
        public bool AcceptInput
        {
            get { return listener != null && listener.active; }
            set
            {
                if (listener != null)
                {
                    listener.active = value;
                }
            }
        }

        public InputActionListener IA_Listener
        {
            get { return listener; }
        }

        protected OperationMgr()
        {
        }

        public virtual void Release()
        {
        }

        public virtual void Update()
        {

        }

        protected virtual void CaptureInputAction(InputAction action)
        {

        }
    }
}
