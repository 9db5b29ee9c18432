// The start: dotnet run --project player [-- --prefs FILE]; one command a line on standard input.
using System;
using Player;

var prefs = "PlayerPrefs.txt";
for (int i = 0; i + 1 < args.Length; i++)
  if (args[i] == "--prefs") prefs = args[i + 1];
var session = new Session(prefs);
string line;
while ((line = Console.ReadLine()) != null) Console.Write(session.Run(line));
