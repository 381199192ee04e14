// The start: builds the scene, runs its first frame, then runs each line read until the input ends
// or the game quits.
using System;
using UnityEngine;

Scene scene = new Scene();
scene.Frame();
string line;
while (!Application.quit && (line = Console.ReadLine()) != null)
	scene.Run(line);
