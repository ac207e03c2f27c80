using System;
using UnityEngine;

// Plays a ride from standard input: each line is one second of play, its words the contacts of
// that second (see README.md). After each line it prints the faces showing.
var scene = new Scene();
string line;
for (int number = 1; (line = Console.ReadLine()) != null; number++)
{
    scene.PlaySecond(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
    if (Application.requestedLevel != null)
    {
        Console.WriteLine($"load {Application.requestedLevel}");
        scene = new Scene();
    }
    Console.WriteLine($"{number}: {scene.ShowingFaces()}" + (scene.playerControl.controllable ? "" : " (no control)"));
}
