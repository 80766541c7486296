// Stand-in for Unity's AudioSettings: the audio clock, advanced by the player loop.
namespace UnityEngine
{
	public static class AudioSettings
	{
		public static double dspTime;
	}
}
