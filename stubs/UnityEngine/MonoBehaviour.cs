// Stand-in for Unity's MonoBehaviour: a scripted component.
namespace UnityEngine
{
	public class MonoBehaviour : Component
	{
	}
}
