// Stand-in for Mando's Shop: the catalogue of the store, in memory.
using System.Collections.Generic;

namespace Mando
{
	public class Shop
	{
		public static Shop Instance;

		private List<ShopEntry> _entries;

		public Shop(List<ShopEntry> entries)
		{
			_entries = entries;
		}

		public List<ShopEntry> GetShopEntriesWithTag(string tag)
		{
			return _entries.FindAll(entry => entry.HasTag(tag));
		}

		public GameItem GetGameItem(string name)
		{
			ShopEntry entry = _entries.Find(candidate => candidate.Item.Name == name);
			return entry == null ? null : entry.Item;
		}
	}
}
