/*
 * Checks the plane, camera and obstacles by building them in the shared static engine, running a
 * known number of frames and comparing vectors within a small tolerance, each test starting from
 * an empty scene with every axis at zero.
 */
using UnityEngine;
using Xunit;

// One class, so the tests run in turn: the engine's statics are shared.
public class JobTests
{
    public JobTests()
    {
        // xUnit builds a new instance per test, so this drops behaviours left by the previous
        // test, which Run would otherwise still update.
        Engine.behaviours.Clear();
        Input.axes["Pitch"] = Input.axes["Roll"] = Input.axes["Yaw"] = 0;
    }

    private static void AssertNear(Vector3 expected, Vector3 actual)
    {
        Vector3 off = expected - actual;
        // A squared distance under 1e-6 means the vectors lie within 0.001 of each other, and the
        // message shows the actual value.
        Assert.True(off.x * off.x + off.y * off.y + off.z * off.z < 1e-6f, actual.ToString());
    }

    private static PlayerControllerX Plane()
    {
        PlayerControllerX plane = new GameObject().AddComponent<PlayerControllerX>();
        foreach (string field in new[] { "speed", "pitchSpeed", "yawSpeed", "rollSpeed" })
        {
            // At 90 a second, ten frames of 0.1 make a 90 unit move or a quarter turn, so the
            // expected results are whole numbers.
            Engine.Set(plane, field, 90f);
        }
        return plane;
    }

    /// <summary>
    /// With one axis at 1 for a second, each expected nose is a quarter turn: yaw to the right,
    /// roll keeps it forward, pitch points it down.
    /// </summary>
    [Theory]
    [InlineData("Yaw", 1, 0, 0)]
    [InlineData("Roll", 0, 0, 1)]
    [InlineData("Pitch", 0, -1, 0)]
    public void EachAxisTurnsTheNoseItsOwnWay(string axis, float noseX, float noseY, float noseZ)
    {
        Input.axes[axis] = 1;
        PlayerControllerX plane = Plane();
        Engine.Run(10);
        AssertNear(new Vector3(noseX, noseY, noseZ), plane.transform.TransformDirection(Vector3.forward));
    }

    [Fact]
    public void PlaneWithNoInputFliesStraightAndTheCameraKeepsItsOffset()
    {
        PlayerControllerX plane = Plane();
        FollowPlayerX camera = new GameObject().AddComponent<FollowPlayerX>();
        camera.plane = plane.gameObject;
        camera.transform.position = new Vector3(0, 5, -10);
        Engine.Run(10);
        // The camera's (0, 5, -10) plus the plane's 90 along z gives (0, 5, 80).
        AssertNear(new Vector3(0, 0, 90), plane.transform.position);
        AssertNear(new Vector3(0, 5, 80), camera.transform.position);
    }

    [Fact]
    public void MovingObstacleMovesAlongItsLocalAxis()
    {
        MovingObstacle obstacle = new GameObject().AddComponent<MovingObstacle>();
        Engine.Set(obstacle, "motionAxis", Vector3.forward);
        // Turning 90 degrees about y takes local forward to world x.
        obstacle.transform.Rotate(new Vector3(0, 90, 0));
        Engine.Run(10);
        AssertNear(new Vector3(10, 0, 0), obstacle.transform.position);
    }

    // Bounds -1 and 1, a step of 1: -1, -2, turn, -1, 0, 1, 2, turn, 1, 0, -1, -2.
    [Fact]
    public void PatrolObstaclesTurnAtBothBounds()
    {
        RightLeftObstacle rightLeft = new GameObject().AddComponent<RightLeftObstacle>();
        Engine.Set(rightLeft, "minX", -1f);
        Engine.Set(rightLeft, "maxX", 1f);
        // Turned, so only world space keeps it on x.
        rightLeft.transform.Rotate(new Vector3(0, 90, 0));
        UpDownObstacle upDown = new GameObject().AddComponent<UpDownObstacle>();
        Engine.Set(upDown, "minY", -1f);
        Engine.Set(upDown, "maxY", 1f);
        Engine.Run(10);
        AssertNear(new Vector3(-2, 0, 0), rightLeft.transform.position);
        AssertNear(new Vector3(0, -2, 0), upDown.transform.position);
    }

    [Fact]
    public void RotateObstacleTurnsAQuarterInSixSecondsAtFifteen()
    {
        RotateObstacle obstacle = new GameObject().AddComponent<RotateObstacle>();
        Engine.Run(60);
        AssertNear(Vector3.left, obstacle.transform.TransformDirection(Vector3.up));
    }
}
