// The start: plays the Unity player's part. It loads the menu, then reads typed commands, one a line,
// runs the stand-in's frames for them and prints what the screen shows (see Host).
using System;

public static class Program {
	public static void Main () {
		Host.Start ();
		Console.WriteLine ("Commands: tap NAME, drag NAME DX DY, key KEY, wait N, show NAME, list, prefs, send NAME MESSAGE,");
		Console.WriteLine ("background on|off, net on|off, platform NAME, load SCENE.");
		Console.Write (Host.Run (""));
		string line;
		while (!Host.quit && (line = Console.ReadLine ()) != null)
			Console.Write (Host.Run (line));
	}
}
