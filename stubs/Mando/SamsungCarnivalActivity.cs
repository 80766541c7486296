// Stand-in for an activity of Samsung's Carnival service.
namespace Mando
{
	public class SamsungCarnivalActivity
	{
		public string id;
	}
}
