// Stand-in for Mando's save data: the stored values of the current save.
using System.Collections.Generic;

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
	}
}
