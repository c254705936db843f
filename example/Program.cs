// Plays a wave file into the running game: dotnet run --project example -- FILE.wav [VOLUME]
using System;
using ObleZa.SilentHunter5;

BraraVio vio = new BraraVio();
bool played = args.Length > 1 ? vio.PlaySound(args[0], float.Parse(args[1])) : vio.PlaySound(args[0]);
Console.WriteLine(played ? "Played." : "Nothing played.");
vio.Destroy();
