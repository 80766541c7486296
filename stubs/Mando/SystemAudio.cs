// Stand-in for Mando's SystemAudio: its state, the music volume and the clips' volume ratios.
using System.Collections.Generic;
using UnityEngine;

namespace Mando
{
	public static class SystemAudio
	{
		private static Dictionary<AudioClip, float> _clipVolumeRatios = new Dictionary<AudioClip, float>();

		public static bool IsEnable { get; set; }

		public static float MusicVolume { get; set; }

		public static float GetMusicVolume()
		{
			return MusicVolume;
		}

		public static void SetClipVolumeRatio(AudioClip clip, float ratio)
		{
			_clipVolumeRatios[clip] = ratio;
		}

		public static float GetClipVolumeRatio(AudioClip clip)
		{
			float ratio;
			return clip != null && _clipVolumeRatios.TryGetValue(clip, out ratio) ? ratio : 1f;
		}
	}
}
