using UnityEngine;
using QuickEngine.Common;

namespace BRATAZA
{
	/// <summary>
	/// Sound and music switches, and the background music of the current scene.
	/// </summary>
	public class SoundManager : Singleton<SoundManager>
	{
		private bool soundOn = true;
		private bool musicOn = true;
		private AudioSource bgm = null;

		/// <summary>
		/// Every sound plays through DoozyUI, so the switch turns DoozyUI's sound on and off.
		/// </summary>
		public bool SoundOn
		{
			get { return soundOn; }
			set
			{
				soundOn = value;
				DoozyUI.UIManager.isSoundOn = soundOn;
			}
		}

		/// <summary>
		/// Turning music off mutes the playing background music; turning it on again unmutes it.
		/// </summary>
		public bool MusicOn
		{
			get { return musicOn; }
			set
			{
				musicOn = value;
				if (null != bgm)
				{
					bgm.mute = !musicOn;
				}
			}
		}

		public void PlayBgm(AudioSource source)
		{
			bgm = source;
			if (null == bgm)
			{
				return;
			}
			bgm.loop = true;
			bgm.mute = !musicOn;
			bgm.Play();
		}

		public void PauseBgm()
		{
			if (null != bgm)
			{
				bgm.Pause();
			}
		}

		public void UnPauseBgm()
		{
			if (null != bgm)
			{
				bgm.UnPause();
			}
		}
	}
}
