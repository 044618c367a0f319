/*
 * Tests of the menu scene, each starting from a fresh run at the menu. Each test sends text
 * commands through Do, then checks the printed UI lines, object positions, the quit flag or the
 * values saved in PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void TheGameStartsAtTheMenuAndChoosingAMapLoadsItsRace()
    {
        // Game.Start runs a second time here so the assertion can read what the menu prints. The
        // constructor has already made the same call.
        Assert.Contains("info (1)/jeden: MAP 1", Game.Start());
        var race = Do("click ChangeScene2");
        Assert.Contains("scene 2", race);
        Assert.Contains("map1: The Best: XXX", race);
        // Choosing map 2 stores the value 2 under the PlayerPrefs key "map2".
        Assert.Equal(2, PlayerPrefs.GetInt("map2"));
    }

    [Fact]
    public void OpeningTheMenuRaisesItLevelWithTheTopAndStops()
    {
        Do("wait 10");
        // Before Sstart the info panel rests at y -300. Forty frames after the click it lies
        // between 300 and 320, and ten more frames leave y unchanged.
        Assert.Equal(-300, At("info (1)").y);
        Do("click Sstart", "wait 40");
        var y = At("info (1)").y;
        Assert.InRange(y, 300, 320);
        Do("wait 10");
        Assert.Equal(y, At("info (1)").y);
    }

    [Fact]
    public void TheCarouselBringsEachMapWhereTheFirstStood()
    {
        Do("click Sstart", "wait 40");
        // Each button must centre its map near x 400 within 200 frames. LastRight, pressed on the
        // first map, brings the fourth; LastLeft brings the first back.
        foreach (var (button, map) in new[] { ("RightPie", "dwa"), ("RightDru", "trzy"), ("RightTrz", "cztery"), ("LeftCzw", "trzy"), ("LeftTrz", "dwa"), ("LeftDru", "jeden"), ("LastRight", "cztery"), ("LastLeft", "jeden") })
        {
            Do("click " + button, "wait 200");
            Assert.InRange(At(map).x, 378, 422);
        }
    }

    [Fact]
    public void LeaveEndsTheProgram()
    {
        Do("click Leave");
        Assert.True(Application.isQuitting);
    }

    [Fact]
    public void TheMenuCarDrivesBackwardUntilItHitsTheBackWall()
    {
        Do("wait 50");
        // The car's z is close to 9 after 50 frames. Hitting BackR puts it at exactly 10, and
        // hitting the wall moves it below 10.
        Assert.InRange(At("car").z, 8.9f, 9.1f);
        Do("hit car BackR");
        Assert.Equal(10, At("car").z);
        Do("hit car wall", "wait 10");
        Assert.True(At("car").z < 10);
    }

    [Fact]
    public void TheMenuWheelsTurnEveryFrame()
    {
        var wheel = Obj("wheel").transform;
        var before = wheel.eulerAngles.x;
        Do("wait 1");
        Assert.NotEqual(before, wheel.eulerAngles.x);
    }
}
