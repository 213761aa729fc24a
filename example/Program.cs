// The start: dotnet run --project example -- SCRIPT (no file: standard input).
using System;
using System.IO;

public static class Program {
	public static int Main(string[] args) {
		TextReader script = args.Length > 0 ? File.OpenText(args[0]) : Console.In;
		Runner runner = new Runner("playerprefs.txt");
		string line;
		for (int number = 1; (line = script.ReadLine()) != null; number++)
			if (!runner.Do(line)) {
				Console.Error.WriteLine("line " + number + " can't be read: " + line);
				return 2;
			}
		runner.Quit();
		return 0;
	}
}
