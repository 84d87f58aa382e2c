// Does the engine's part: builds the scene, holds the axes given, runs the frames.
using System;
using UnityEngine;

// Reads the Pitch, Roll and Yaw axes from the command-line arguments in that order, builds a
// plane, a following camera and one of each obstacle, then prints their state once per simulated
// second for ten seconds.
string[] axisNames = { "Pitch", "Roll", "Yaw" };
for (int i = 0; i < axisNames.Length; i++)
{
    // Axes without an argument are set to 0 rather than left out, since Input.GetAxis throws on an
    // unset name.
    Input.axes[axisNames[i]] = i < args.Length ? float.Parse(args[i]) : 0;
}

PlayerControllerX plane = new GameObject().AddComponent<PlayerControllerX>();
foreach (string field in new[] { "speed", "pitchSpeed", "yawSpeed", "rollSpeed" })
{
    Engine.Set(plane, field, 45f);
}
FollowPlayerX camera = new GameObject().AddComponent<FollowPlayerX>();
camera.plane = plane.gameObject;
camera.transform.position = new Vector3(0, 5, -10);

MovingObstacle moving = new GameObject().AddComponent<MovingObstacle>();
Engine.Set(moving, "motionAxis", Vector3.up);
RightLeftObstacle rightLeft = new GameObject().AddComponent<RightLeftObstacle>();
Engine.Set(rightLeft, "maxX", 15f);
UpDownObstacle upDown = new GameObject().AddComponent<UpDownObstacle>();
Engine.Set(upDown, "minY", -15f);
RotateObstacle spinner = new GameObject().AddComponent<RotateObstacle>();

for (int second = 1; second <= 10; second++)
{
    // Ten frames at a Time.deltaTime of 0.1 make one second, and Start runs only in the first
    // call.
    Engine.Run(10);
    Console.WriteLine($"{second,2}s plane {plane.transform.position} nose {plane.transform.TransformDirection(Vector3.forward)}"
        + $" camera {camera.transform.position} obstacles {moving.transform.position} {rightLeft.transform.position}"
        + $" {upDown.transform.position} spinner up {spinner.transform.TransformDirection(Vector3.up)}");
}
