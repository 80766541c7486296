// Stand-in for Unity's Time: the duration of the last frame, set by the player loop.
namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
	}
}
