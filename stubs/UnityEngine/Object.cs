// Stand-in for Unity's Object: finding and destroying the objects of the loaded scene.
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public static T FindObjectOfType<T>() where T : Object
		{
			return PlayerLoop.Scene.Where(gameObject => gameObject.activeSelf).SelectMany(gameObject => gameObject.GetComponents<T>()).FirstOrDefault();
		}

		public static void Destroy(GameObject gameObject)
		{
			foreach (Component component in gameObject.GetComponents<Component>())
			{
				component.Send("OnDestroy");
			}
			PlayerLoop.Scene.Remove(gameObject);
		}
	}
}
