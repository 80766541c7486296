// Stand-in for Mando's bridge to the native build: reads the build config file.
using System.Collections.Generic;
using System.IO;

namespace Mando
{
	public class PlatformBridge
	{
		public static readonly PlatformBridge Instance = new PlatformBridge();

		private Dictionary<string, string> _buildConfig = new Dictionary<string, string>();

		private PlatformBridge()
		{
			foreach (string line in File.ReadAllLines(Path.Combine(System.AppContext.BaseDirectory, "BuildConfig.txt")))
			{
				string[] pair = line.Split('=');
				_buildConfig[pair[0].Trim()] = pair[1].Trim();
			}
		}

		public string GetBuildConfigVariable(string key)
		{
			string value;
			_buildConfig.TryGetValue(key, out value);
			return value;
		}
	}
}
