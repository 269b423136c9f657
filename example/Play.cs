// The start: builds the scene and prefabs that the editor would hold, then plays "axis seconds" lines.
using System;
using System.Linq;
using UnityEngine;

// Builds a track, two car prefabs, a player and a car spawner, and registers and loads them as
// level 0. For each input line it then sets the horizontal axis, plays that many seconds and
// prints every scene object's tag and position to two decimals.
var track = new MoveTrack { tag = "Track" };
track.Serialize("track", track);
var cars = new GameObject[]
{
    new MoveCar { tag = "Car", radius = 0.3f },
    new MoveCar { tag = "Car", radius = 0.3f, speed = 2 }
};
var player = new playerMovement { tag = "Player", radius = 0.3f };
var spawner = new spawnCars();
spawner.Serialize("Cars", cars);

Application.levels.Add(() =>
{
    GameObject.Instantiate(track, new Vector3(0, 0, 0), Quaternion.identity);
    GameObject.Instantiate(player, new Vector3(0, -3.5f, 0), Quaternion.identity);
    GameObject.Instantiate(spawner, new Vector3(0, 0, 0), Quaternion.identity);
});
Application.LoadLevel(0);

for (string line; (line = Console.ReadLine()) != null;)
{
    // A line "1 0.5" sets the axis to 1 and plays 0.5 seconds, which Play rounds to 30 frames.
    var input = line.Split();
    Input.axes["Horizontal"] = float.Parse(input[0]);
    GameObject.Play(float.Parse(input[1]));
    Console.WriteLine(string.Join(" ", GameObject.scene.Select(o => $"{o.tag} {o.transform.position.x:F2},{o.transform.position.y:F2}")));
}
