/*
 * Runs callbacks after a delay. Start subscribes the callback, sets Duration to the delay and
 * starts with no target, and Execute invokes whatever is subscribed.
 */
using UnityEngine;

namespace VALRORIO.Actions
{
    public class DelayedAction : WarAction
    {
        public delegate void ExecutedDelegate();
        
        public event ExecutedDelegate OnExecuted
        {
            add { onExecuted += value; }
            remove { onExecuted -= value; }
        }

        private ExecutedDelegate onExecuted;

        public DelayedAction()
        {
        }

        public void Start(Warrior source, float delay, ExecutedDelegate onExecuted)
        {
            OnExecuted += onExecuted;
            Duration = delay;
            base.Start(source, (Warrior)null);
        }

        /// <summary>
        /// This matters because Start adds handlers with += instead of replacing them.
        /// </summary>
        protected override void OnFinished()
        {
            onExecuted = null;
            base.OnFinished();
        }

        protected override void Execute()
        {
            if (onExecuted != null)
            {
                onExecuted();
            }
        }
    }
}
