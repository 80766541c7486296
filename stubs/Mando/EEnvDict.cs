// Stand-in for Mando's EEnvDict: the dictionaries of a save.
namespace Mando
{
	public enum EEnvDict
	{
		DEFAULT
	}
}
