// Stand-in for Unity's AudioSource: plays its clip on the audio clock, silently.
namespace UnityEngine
{
	public class AudioSource : Component
	{
		private double _startTime = double.MaxValue;
		private double _endTime = double.MaxValue;

		public float volume = 1f;
		public AudioClip clip;
		public bool loop;

		public bool isPlaying
		{
			get
			{
				double time = AudioSettings.dspTime;
				return time >= _startTime && time < _endTime && (loop || time < _startTime + clip.length);
			}
		}

		public void Play()
		{
			PlayScheduled(AudioSettings.dspTime);
		}

		public void PlayScheduled(double time)
		{
			_startTime = time;
			_endTime = double.MaxValue;
		}

		public void Stop()
		{
			_startTime = double.MaxValue;
		}

		public void SetScheduledEndTime(double time)
		{
			_endTime = time;
		}
	}
}
