/*
 * Converts between a Playback and its PlaybackData transfer form, and null in either direction
 * gives null. Decode casts the stored mode to BattleMode and passes the three int lists through
 * PlaybackElem.ToIntsInts into Playback.Decode. Encode reverses this with PlaybackElem.ToInts.
 */
using System.Collections.Generic;
using VALRORIO.Data;

namespace VALRORIO.Ralrorex
{
	public static class PlaybackUtils
	{
		public static Playback Decode(PlaybackData data)
		{
			if (data == null)
			{
				return null;
			}

			var playback = new Playback();
			playback.Decode(data.versionId, data.configVersionId, data.randomSeed, (BattleMode) data.mode,
				PlaybackElem.ToIntsInts(data.leftArmyData.ToArray()),
				PlaybackElem.ToIntsInts(data.rightArmyData.ToArray()),
				PlaybackElem.ToIntsInts(data.manipulationsData.ToArray()));
			return playback;
		}

		public static PlaybackData Encode(Playback playback)
		{
			if (playback == null)
			{
				return null;
			}

			var data = new PlaybackData();
			data.versionId = playback.Version;
			data.configVersionId = playback.ConfigVersion;
			data.mode = (int) playback.Mode;
			data.randomSeed = playback.RandomSeed;
			// Each list is cleared before filling, so it holds only this playback's values.
			data.leftArmyData.Clear();
			data.leftArmyData.AddRange(PlaybackElem.ToInts(playback.GetLeftArmyData()));
			data.rightArmyData.Clear();
			data.rightArmyData.AddRange(PlaybackElem.ToInts(playback.GetRightArmyData()));
			data.manipulationsData.Clear();
			data.manipulationsData.AddRange(PlaybackElem.ToInts(playback.GetManipulationsData()));
			return data;
		}
	}
}
