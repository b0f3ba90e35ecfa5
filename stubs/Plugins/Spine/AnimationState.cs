// Stand-in for the Spine runtime's AnimationState: tracks that play an animation and raise Complete at the end of each loop. With no skeleton data, every animation is blank and each loop ends on the next update.
using System.Collections.Generic;

namespace Spine
{
	public class AnimationState
	{
		public delegate void CompleteDelegate(AnimationState state, int trackIndex, int loopCount);

		public event CompleteDelegate Complete;

		class Track
		{
			public bool loop;
			public int loops;
		}

		List<Track> tracks = new List<Track>();

		public void SetAnimation(int trackIndex, string animationName, bool loop)
		{
			while (tracks.Count <= trackIndex) tracks.Add(null);
			tracks[trackIndex] = new Track { loop = loop };
		}

		/// <summary>
		/// Ends one loop of each playing track; a track that does not loop stops.
		/// </summary>
		public void Update(float delta)
		{
			for (int i = 0; i < tracks.Count; ++i)
			{
				Track track = tracks[i];
				if (track == null) continue;
				track.loops++;
				if (!track.loop) tracks[i] = null;
				if (Complete != null) Complete(this, i, track.loops);
			}
		}
	}
}
