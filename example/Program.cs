/*
 * Picks a scene by name from Scenes.Levels or by index, optionally sets a flavor, and feeds
 * standard input lines to Host until a quit or end of input.
 */
using System;
using UnityEngine;

Scenes.Register();
if (args.Length == 0 || !(Scenes.Levels.TryGetValue(args[0], out int level) || int.TryParse(args[0], out level)))
{
	Console.Error.WriteLine("usage: dotnet run --project example -- SCENE [FLAVOR]");
	return 1;
}
if (args.Length > 1)
	AppController.FlavorID = int.Parse(args[1]);
Host.Start(level);
for (string line; !Engine.quit && (line = Console.ReadLine()) != null;)
	Host.Command(line);
return 0;
