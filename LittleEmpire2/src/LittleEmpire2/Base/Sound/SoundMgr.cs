using System.Collections.Generic;
using UnityEngine;

namespace LittleEmpire2.Base.Sound
{
	/// <summary>
	/// Plays the sound effects and the background music from the "Sound/" and "Music/" resources,
	/// each on its own AudioSource under the main object, as the sound and music settings allow.
	/// </summary>
	public class SoundMgr
	{
		private GameObject root;
		private AudioSource bkMusic;
		private Dictionary<string, AudioSource> sources = new Dictionary<string, AudioSource>();
		private bool musicEnable = true;

		public SoundMgr(GameObject go)
		{
			root = go;
			bkMusic = go.AddComponent<AudioSource>();
			bkMusic.loop = true;
		}

		public bool SoundEnable { get; set; } = true;

		public bool MusicEnable
		{
			get { return musicEnable; }
			set
			{
				musicEnable = value;
				if (!value)
				{
					bkMusic.Stop();
				}
				else if (bkMusic.clip != null)
				{
					bkMusic.Play();
				}
			}
		}

		public void Play(AudioResources res, bool loop = false, bool force = false, float volume = 1f)
		{
			Play(res.ToString(), loop, force, volume);
		}

		public void Play(string name, bool loop = false, float volume = 1f, bool force = false)
		{
			Play(name, loop, force, volume);
		}

		/// <summary>
		/// Does nothing while sound is off, unless forced.
		/// </summary>
		public void Play(string name, bool loop, bool force, float volume)
		{
			if (string.IsNullOrEmpty(name) || (!SoundEnable && !force))
			{
				return;
			}
			AudioSource source;
			if (!sources.TryGetValue(name, out source))
			{
				source = root.AddComponent<AudioSource>();
				source.clip = Resources.Load("Sound/" + name) as AudioClip;
				sources[name] = source;
			}
			source.loop = loop;
			source.volume = volume;
			source.Play();
		}

		public void PlayMovieVoiceForce(MusicResources res)
		{
			Play(res.ToString(), false, true, 1f);
		}

		public void PlayBkMusic(MusicResources res)
		{
			bkMusic.clip = Resources.Load("Music/" + res) as AudioClip;
			if (musicEnable)
			{
				bkMusic.Play();
			}
		}

		public void StopBkMusic()
		{
			bkMusic.Stop();
		}

		public bool IsAudioPlaying(AudioResources res)
		{
			AudioSource source;
			return sources.TryGetValue(res.ToString(), out source) && source.isPlaying;
		}

		public void Stop(string name)
		{
			AudioSource source;
			if (name != null && sources.TryGetValue(name, out source))
			{
				source.Stop();
			}
		}

		public void StopLoop(AudioResources res)
		{
			Stop(res.ToString());
		}

		public void UnloadSound(string name)
		{
			AudioSource source;
			if (name != null && sources.TryGetValue(name, out source))
			{
				source.Stop();
				Object.Destroy(source);
				sources.Remove(name);
			}
		}

		/// <summary>
		/// Drops the looping sounds and those that have finished; the rest play on.
		/// </summary>
		public void ClearLoopsAndStoped()
		{
			foreach (string name in new List<string>(sources.Keys))
			{
				if (sources[name].loop || !sources[name].isPlaying)
				{
					UnloadSound(name);
				}
			}
		}

		public void Clear()
		{
			foreach (string name in new List<string>(sources.Keys))
			{
				UnloadSound(name);
			}
			bkMusic.Stop();
		}
	}
}
