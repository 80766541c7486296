// Stand-in for Unity's Transform: the position of a GameObject.
namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 position;

		public void Translate(Vector3 translation)
		{
			position = new Vector3(position.x + translation.x, position.y + translation.y, position.z + translation.z);
		}
	}
}
