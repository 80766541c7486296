// Stand-in for the results of Samsung's Carnival service.
namespace Mando
{
	public enum ESamsungCarnivalResult
	{
		SUCCESS,
		ERROR
	}
}
