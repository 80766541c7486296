// Stand-in for Mando's Facebook sign-in: disabled here; only a test enables it.
namespace Mando
{
	public class FacebookSystem
	{
		public static readonly FacebookSystem Instance = new FacebookSystem();

		public bool IsEnabled;
	}
}
