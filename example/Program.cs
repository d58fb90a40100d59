using System;
using UnityEngine;

// The start: builds the scene, then reads commands from standard input (see README) and prints what the
// screen shows after each. End of input, or the game's exit, ends it.
SceneBuilder.Build();
Console.WriteLine(Host.Screen());

string line;
while (!Application.QuitRequested && (line = Console.ReadLine()) != null)
{
    Console.WriteLine("> " + line);
    Console.WriteLine(Host.Execute(line) ?? Host.Screen());
}

if (Application.QuitRequested)
    Console.WriteLine("Oyundan çıkıldı.");
