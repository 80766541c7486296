// Stand-in for Unity's AudioClip: a sound of a given length in seconds.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public readonly float length;

		public AudioClip(float length)
		{
			this.length = length;
		}
	}
}
