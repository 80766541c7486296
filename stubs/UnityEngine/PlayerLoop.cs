// Stand-in for the Unity engine's player loop: the loaded scene, its frames and its messages.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		public static readonly List<GameObject> Scene = new List<GameObject>();

		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			AudioSettings.dspTime += deltaTime;
			foreach (Component component in ActiveComponents())
			{
				component.SendOnce("Start");
				component.Send("Update");
			}
		}

		public static void SendApplicationPause(bool pauseStatus)
		{
			foreach (Component component in ActiveComponents())
			{
				component.Send("OnApplicationPause", pauseStatus);
			}
		}

		private static List<Component> ActiveComponents()
		{
			return Scene.Where(gameObject => gameObject.activeSelf).SelectMany(gameObject => gameObject.GetComponents<Component>()).ToList();
		}
	}
}
