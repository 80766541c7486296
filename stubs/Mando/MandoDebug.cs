// Stand-in for Mando's MandoDebug: prints each log to the console with its level.
namespace Mando
{
	public static class MandoDebug
	{
		public static void Log(string message)
		{
			System.Console.WriteLine("Log: " + message);
		}

		public static void LogWarning(string message)
		{
			System.Console.WriteLine("Warning: " + message);
		}

		public static void LogError(string message)
		{
			System.Console.WriteLine("Error: " + message);
		}
	}
}
