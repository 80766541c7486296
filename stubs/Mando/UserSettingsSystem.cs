// Stand-in for Mando's save system: the current save.
namespace Mando
{
	public class UserSettingsSystem
	{
		public static UserSettings CurrentSave = new UserSettings();
	}
}
