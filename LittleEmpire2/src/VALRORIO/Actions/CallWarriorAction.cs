/*
 * Adds ghost warriors to the source's army on execute, using the type, level, life and count set
 * on the instance. Finishing zeroes those fields so they do not carry over.
 */
using UnityEngine;
using VALRORIO.Configs;
using VALRORIO.Utils;

namespace VALRORIO.Actions
{
    public class CallWarriorAction : WarAction
    {
        internal int ghostType;
        internal int ghostLevel;
        internal float ghostLife;
        internal int ghostCount;

        public CallWarriorAction()
        {
        }

        protected override void OnFinished()
        {
            ghostType = 0;
            ghostLevel = 0;
            ghostLife = 0;
            ghostCount = 0;
            base.OnFinished();
        }

        protected override void Execute()
        {
            source.army.AddGhostWarrior(source, ghostType, ghostLevel, ghostLife, ghostCount);
        }
    }
}
