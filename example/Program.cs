// Starts the game on a screen of the given size (336 598 by default) and takes the player's
// clicks as typed commands: "click NAME" and "show".
public static class Program
{
	public static void Main (string[] args)
	{
		System.Console.OutputEncoding = System.Text.Encoding.UTF8;
		int width = args.Length == 2 ? int.Parse(args[0]) : 336;
		int height = args.Length == 2 ? int.Parse(args[1]) : 598;
		Scene.Build(width, height).Play();
	}
}
