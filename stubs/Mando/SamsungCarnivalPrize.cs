// Stand-in for a prize of Samsung's Carnival service.
namespace Mando
{
	public class SamsungCarnivalPrize
	{
		public string id;
	}
}
