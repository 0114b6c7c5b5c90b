// Does the Unity engine's part: builds the scene, sends Start, then one Update a line of standard
// input, each line the Horizontal and Vertical axis values held in that frame, such as "0 1" for up.
using System;
using System.Collections.Generic;
using UnityEngine;

GameObject spawner = new GameObject("CircleSpawner");
spawner.AddComponent<CircleSpawner>();
GameObject chart = new GameObject("Chart");
chart.AddComponent<test>().obj = spawner;
GameObject player = new GameObject("Player");
player.AddComponent<PlayerMove>();

chart.SendMessage("Start");
player.SendMessage("Start");
List<Circle> circles = spawner.GetComponent<CircleSpawner>().circleList;
Circle first = circles[0], last = circles[circles.Count - 1];
Console.WriteLine($"{circles.Count} circles, first {first.time} {first.type}, last {last.time} {last.type}");

string line;
while ((line = Console.ReadLine()) != null)
{
    string[] axes = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    Input.axes["Horizontal"] = float.Parse(axes[0]);
    Input.axes["Vertical"] = float.Parse(axes[1]);
    player.SendMessage("Update");
    Console.WriteLine($"position {player.transform.position} up {player.transform.up}");
}
