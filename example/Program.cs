/// <summary>
/// Starts the scene, then echoes and runs each input line as a command until input ends.
/// </summary>
public static class Program
{
	public static void Main()
	{
		OceanRunScene.Start();
		string line;
		while ((line = System.Console.ReadLine()) != null)
		{
			System.Console.WriteLine("> " + line);
			DebugConsole.Run(line);
		}
	}
}
