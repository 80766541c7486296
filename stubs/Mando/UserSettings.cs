// Stand-in for Mando's save data: the stored values of the current save.
using System.Collections.Generic;
using System.Linq;

namespace Mando
{
	public class UserSettings
	{
		private Dictionary<string, object> _storedValues = new Dictionary<string, object>();

		public void SetStoredValue(EEnvDict dictionary, string key, object value)
		{
			_storedValues[dictionary + "." + key] = value;
			MandoDebug.Log("[UserSettings] " + key + " = " + value);
		}

		public int GetStoredValue(EEnvDict dictionary, string key, int defaultValue)
		{
			object value;
			return _storedValues.TryGetValue(dictionary + "." + key, out value) ? (int)value : defaultValue;
		}

		public override string ToString()
		{
			return string.Join("\n", _storedValues.Select(pair => pair.Key + "=" + pair.Value));
		}
	}
}
