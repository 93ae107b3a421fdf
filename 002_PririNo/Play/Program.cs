// The start program: plays the engine host's part. Builds the scene, runs Awake, Start and one frame,
// then reads commands from standard input (see README) until quit or the end of input.
using System;
using UnityEngine;

Scene.Build();
EngineLoop.Frame();
Console.WriteLine("ready");
var commands = new Commands(Console.Out);
string line;
while ((line = Console.ReadLine()) != null && commands.Execute(line)) { }
