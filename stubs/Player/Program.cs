// Stand-in for the Unity player (not Unity): a console program that starts the game with the save
// file named by its first argument and reads commands, one a line, from standard input.
using System;

public static class Program {
	public static void Main(string[] args) {
		Host host = new Host(args.Length > 0 ? args[0] : "PlayerPrefs.txt");
		Console.Write(Host.Usage);
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit") {
			try {
				Console.Write(host.Command(line));
			} catch (Exception e) {
				Console.WriteLine("error: " + e);
			}
		}
	}
}
