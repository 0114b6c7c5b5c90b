/*
 * Runs PlayerMove, its turn coroutine and the chart loader in the stub scene. Each test builds its
 * own GameObjects, sets Input's axes and Time.deltaTime, and sends Start and Update. It then
 * checks the player's position and up vector, or the loaded circle list. Frame sets both axes for
 * one Update and asserts the resulting position and up.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// One class, so that its tests never run in parallel: Input's axes and the singleton are static.
public class GameTests
{
    static void Frame(GameObject player, float h, float v, float x, float y)
    {
        Input.axes["Horizontal"] = h;
        Input.axes["Vertical"] = v;
        player.SendMessage("Update");
        Assert.Equal((x, y), (player.transform.position.x, player.transform.position.y));
        // The up vector must be the position scaled to length 1, and this holds because every
        // expected point lies 4 from the origin.
        Assert.Equal((x / 4, y / 4), (player.transform.up.x, player.transform.up.y));
    }

    [Fact]
    public void PlayerStartsOnTheCircleAndSnapsToTheSideHeld()
    {
        GameObject player = new GameObject("Player");
        player.AddComponent<PlayerMove>();
        player.SendMessage("Start");
        // With no axis held, the first Update leaves the player at (4, 0), the RIGHT side.
        Frame(player, 0, 0, 4, 0);
        Frame(player, 0, 1, 0, 4);
        Frame(player, -1, 0, -4, 0);
        Frame(player, 0, -1, 0, -4);
        Frame(player, 1, 0, 4, 0);
        // Horizontal wins when both axes are held.
        Frame(player, -1, 1, -4, 0);
    }

    [Fact]
    public void TurnCoroutineCoversTheGapInMoveTimeOnce()
    {
        GameObject player = new GameObject("Player");
        PlayerMove move = player.AddComponent<PlayerMove>();
        player.SendMessage("Start");
        // The private coroutine is taken by reflection and stepped by hand with MoveNext, each
        // call standing for one frame.
        var turn = (System.Collections.IEnumerator)typeof(PlayerMove)
            .GetMethod("FixedFollowButton", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
            .Invoke(move, null);
        // At 0.25 a step, four steps add up to 1.
        Time.deltaTime = 0.25f;
        Input.axes["Horizontal"] = 0;
        Input.axes["Vertical"] = 1;
        // Four frames turn RIGHT to UP; still holding UP then starts no second turn.
        for (int frame = 0; frame < 8; frame++)
        {
            turn.MoveNext();
        }
        // A precision of 4 decimal places is used because the positions come from float
        // trigonometry, so x lands near 0 and not exactly on it.
        Assert.Equal(0, player.transform.position.x, 4);
        Assert.Equal(4, player.transform.position.y, 4);
    }

    [Fact]
    public void ResetPositionActsOnlyBeforeStart()
    {
        GameObject player = new GameObject("Player");
        PlayerMove move = player.AddComponent<PlayerMove>();
        move.ResetPosition();
        Assert.Equal((0f, 1f), (player.transform.position.x, player.transform.position.y));
        // After Start, the same call moves the player back to the start point (4, 0) and no longer
        // to (0, 1).
        player.SendMessage("Start");
        move.ResetPosition();
        Assert.Equal((4f, 0f), (player.transform.position.x, player.transform.position.y));
    }

    [Fact]
    public void ChartLoadsIntoTheSpawner()
    {
        GameObject spawner = new GameObject("CircleSpawner");
        spawner.AddComponent<CircleSpawner>();
        GameObject chart = new GameObject("Chart");
        chart.AddComponent<test>().obj = spawner;
        // The spawner's list starts empty, so Start on the chart object is the only thing filling
        // it; it holds 85 entries from time 8 to 103.
        chart.SendMessage("Start");
        List<Circle> circles = spawner.GetComponent<CircleSpawner>().circleList;
        Assert.Equal(85, circles.Count);
        Assert.Equal((8f, CircleType.Space), (circles[0].time, circles[0].type));
        Assert.Equal((9.5f, CircleType.Up), (circles[1].time, circles[1].type));
        Assert.Equal((103f, CircleType.Space), (circles[84].time, circles[84].type));
    }
}
