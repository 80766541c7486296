// Stand-in for Mando's GameItem over billing: unpaid unless a test sets it owned.
namespace Mando
{
	public class GameItem
	{
		public readonly string Name;

		public GameItem(string name)
		{
			Name = name;
		}

		public bool IsOwned { get; set; }
	}
}
