// Stand-in for Mando's save system: the current save, written to a file of the temp folder.
using System.IO;

namespace Mando
{
	public class UserSettingsSystem
	{
		public static readonly UserSettingsSystem Instance = new UserSettingsSystem();

		public static UserSettings CurrentSave = new UserSettings();

		public static readonly string SavePath = Path.Combine(Path.GetTempPath(), "OceanRun", "UserSettings.txt");

		public void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(SavePath));
			File.WriteAllText(SavePath, CurrentSave.ToString());
			MandoDebug.Log("[UserSettingsSystem] Saved to " + SavePath);
		}
	}
}
