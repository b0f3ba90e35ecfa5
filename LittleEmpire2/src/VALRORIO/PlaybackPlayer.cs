/*
 * Replays a recorded battle. Prepare loads both armies into a BattleManager with the recorded seed
 * and mode and queues the recorded manipulations. Each later Update call then posts the
 * manipulations whose frame has been reached, so Prepare must run first.
 */
using System.Collections.Generic;
using VALRORIO.Configs;
using VALRORIO.Data;
using VALRORIO.Utils;

namespace VALRORIO
{
    //回放播放器：回放录像用的
    class PlaybackPlayer
    {
        private Playback playback;
        private BattleManager battleManager;
        private CompactArray<Manipulation> manipulations = new CompactArray<Manipulation>();

        public PlaybackPlayer(Playback playback)
        {
            this.playback = playback;
        }

        public void Prepare(BattleManager battleManager)
        {
            this.battleManager = battleManager;
            battleManager.LoadArmy(playback.LeftArmy, playback.RightArmy, playback.RandomSeed, playback.Mode);
            manipulations.Clear();
            manipulations.AddRange(playback.Manipulations);
        }

        public void Update(int frame)
        {
            // Posts and removes every manipulation due at or before frame. It stops at the first
            // later one, so the queue must be ordered by Frame.
            int count = manipulations.Count;
            for (int i = 0; i < count; i++)
            {
                Manipulation manipulation = manipulations.Get(i);
                if (manipulation != null)
                {
                    if (manipulation.Frame <= frame)
                    {
                        battleManager.PostManipulationInternal(manipulation);
                        manipulations.SetNull(i);
                    }
                    else
                    {
                        break;
                    }
                }
            }
            manipulations.Compact();
        }
    }
}
