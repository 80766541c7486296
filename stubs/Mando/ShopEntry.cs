// Stand-in for Mando's ShopEntry: an offer of the shop's catalogue, selling one GameItem.
namespace Mando
{
	public class ShopEntry
	{
		private string[] _tags;
		private bool _consumable;
		private GameItem[] _dependencies;

		public readonly string Name;
		public readonly GameItem Item;

		public ShopEntry(string name, GameItem item, bool consumable, string[] tags, params GameItem[] dependencies)
		{
			Name = name;
			Item = item;
			_consumable = consumable;
			_tags = tags;
			_dependencies = dependencies;
		}

		public bool NonConsumableAndOwned { get { return !_consumable && Item.IsOwned; } }

		public bool HasTag(string tag)
		{
			return System.Array.IndexOf(_tags, tag) >= 0;
		}

		public bool DependenciesAreSatisfied(bool logMissing)
		{
			return System.Array.TrueForAll(_dependencies, item => item.IsOwned);
		}
	}
}
