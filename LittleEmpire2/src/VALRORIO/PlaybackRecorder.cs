/*
 * Builds a Playback for one battle. Start stores the armies, seed, mode, format version 2 and the
 * loaded config version, and empties the log. Record then appends manipulations in call order, and
 * GetPlayback copies the log into the playback.
 */
using System.Collections.Generic;
using VALRORIO.Data;
using VALRORIO.Configs;

namespace VALRORIO
{
    //录制回放用，用于录制玩家操作，以及接收服务器战报用的
    class PlaybackRecorder
    {
        private Playback playback = new Playback();
        private List<Manipulation> manipulations = new List<Manipulation>();

        public PlaybackRecorder()
        {
        }

        /// <summary>
        /// 开始录制
        /// </summary>
        /// <param name="leftArmy"></param>
        /// <param name="rightArmy"></param>
        public void Start(ArmyInfo leftArmy, ArmyInfo rightArmy, int randomSeed, BattleMode mode)
        {
            playback = new Playback();
            playback.Version = 2;
            playback.ConfigVersion = ConfigsManager.Instance.VersionId;
            playback.RandomSeed = randomSeed;
            playback.Mode = mode;
            playback.LeftArmy = leftArmy;
            playback.RightArmy = rightArmy;
            manipulations.Clear();
        }

        public void Record(Manipulation manipulation)
        {
            manipulations.Add(manipulation);
        }

        public Playback GetPlayback()
        {
            if (playback != null)
            {
                // Each call takes a fresh snapshot, so manipulations recorded afterwards appear
                // only after GetPlayback is called again.
                playback.Manipulations = manipulations.ToArray();
            }
            return playback;
        }
    }
}
