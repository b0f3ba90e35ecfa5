// Stand-in for the Mobile Movie Texture plug-in: plays its movie from Start and raises onFinished at the end. The project ships no movies, so each movie is blank and ends on its first frame.
using UnityEngine;

namespace MMT
{
	public class MobileMovieTexture : MonoBehaviour
	{
		public delegate void OnFinished(MobileMovieTexture sender);

		public event OnFinished onFinished;

		bool mPlaying;

		void Start()
		{
			mPlaying = true;
		}

		void Update()
		{
			if (!mPlaying) return;
			mPlaying = false;
			if (onFinished != null) onFinished(this);
		}
	}
}
