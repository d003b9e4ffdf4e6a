// The example host: starts the built plugins with the chainloader, then reads host events from
// standard input, one per line, and prints the state after each. See README.md for the events.
using System;

string plugins = args.Length > 0 ? args[0] : "build/plugins";
string config = args.Length > 1 ? args[1] : "build/config";
Game game = new Game(plugins, config);
Console.Write(game.State());
for (string line; (line = Console.ReadLine()) != null;)
{
    if (line.Trim().Length == 0) continue;
    Console.WriteLine("> " + line.Trim());
    if (!game.Handle(line.Trim())) Console.WriteLine("unknown event: " + line.Trim());
    Console.Write(game.State());
}
