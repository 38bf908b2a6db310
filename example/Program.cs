// The host's part: loads scene 0, then plays the game from typed commands until quit.
using System;
using UnityEngine;

Host.Start();
Console.Write(Host.Screen());
string line;
while (!Application.quitting && (line = Console.ReadLine()) != null)
{
    Console.Write(Host.Do(line));
}
