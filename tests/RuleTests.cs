/*
 * Tests the race rules on map 1: rivals following waypoints, the standings by gates passed, red's
 * two-lap requirement, the final table, best times, losing and gizmo drawing. Finishes and gates
 * are forced with "trigger car collider" commands, followed by a "wait 1" so that the Menager
 * flags and texts update before they are read.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RuleTests : Play
{
    static string Finish(string car) => car == "player" ? "trigger player 3" : "trigger " + car + " 3E";

    [Fact]
    public void RivalsDriveTheirPointsInOrderAndFinishAfterTheirLastStretch()
    {
        // After Go, every change in the green car's agent destination is recorded over 200 frames.
        // The first five must be points 0, 1, 2, 3 and then 0 again.
        Do("click ChangeScene1", "click OnClickStart", "wait 150");
        var green = Script<MoveRIVAL>("greenCar");
        var reached = new List<Vector3>();
        for (int i = 0; i < 200; i++)
        {
            Do("wait 1");
            // Only consecutive duplicates are dropped, so the return to point 0 is recorded a
            // second time.
            if (reached.Count == 0 || !reached[^1].Equals(green.agent.destination))
            {
                reached.Add(green.agent.destination);
            }
        }
        var way = System.Array.ConvertAll(green.points, p => p.position);
        Assert.Equal(new[] { way[0], way[1], way[2], way[3], way[0] }, reached.GetRange(0, 5));
        Assert.True(Shown("fire"));

        // A lap trigger shows granicaDlaEnemy. 3E alone does not finish green; graE followed by 3E
        // does, which stops the agent, freezes the body, clears rotate and writes Green into
        // secondd.
        Do("trigger greenCar lap");
        Assert.True(Shown("granicaDlaEnemy"));
        Do("trigger greenCar 3E", "wait 1");
        Assert.False(Script<Menager>("Menager").greenWin);
        var finished = Do("trigger greenCar graE", "trigger greenCar 3E", "wait 1");
        Assert.True(Script<Menager>("Menager").greenWin);
        Assert.Equal(0, green.agent.speed);
        Assert.Equal(RigidbodyConstraints.FreezeAll, Script<Rigidbody>("greenCar").constraints);
        Assert.False(green.rotate);
        Assert.Equal("Green", Script<Text>("secondd").text);
    }

    /// <summary>
    /// twoGates passes pkt6 and then pkt2, oneGate passes only pkt6 and the third car passes none.
    /// The standing must list them in that order, with each text tinted in its car's colour. For
    /// example, greenCar then yellowCar gives Green, Yellow, Red.
    /// </summary>
    [Theory]
    [InlineData("player", "greenCar", "Red Green Yellow")]
    [InlineData("player", "yellowCar", "Red Yellow Green")]
    [InlineData("greenCar", "player", "Green Red Yellow")]
    [InlineData("greenCar", "yellowCar", "Green Yellow Red")]
    [InlineData("yellowCar", "player", "Yellow Red Green")]
    [InlineData("yellowCar", "greenCar", "Yellow Green Red")]
    public void MoreGatesThenEarlierGatesLead(string twoGates, string oneGate, string standing)
    {
        Race();
        var table = Do("trigger " + twoGates + " pkt6", "trigger " + twoGates + " pkt2", "trigger " + oneGate + " pkt6", "wait 1");
        var places = standing.Split(' ');
        var colors = new Dictionary<string, Color> { ["Red"] = Color.red, ["Green"] = Color.green, ["Yellow"] = Color.yellow };
        var texts = new[] { "first", "second", "third" };
        for (int i = 0; i < 3; i++)
        {
            Assert.Contains("tabele/" + texts[i] + ": " + places[i], table);
            Assert.Equal(colors[places[i]], Script<Text>(texts[i]).color);
        }
    }

    [Fact]
    public void RedPassingTheSameGateTwiceCountsItOnce()
    {
        Race();
        // Red passing pkt6 twice still places behind green, which passed two different gates.
        var table = Do("trigger greenCar pkt6", "trigger greenCar pkt2", "trigger player pkt6", "trigger player pkt6", "wait 1");
        Assert.Contains("tabele/first: Green", table);
        Assert.Contains("tabele/second: Red", table);
    }

    [Fact]
    public void RedWinsOnlyAfterTwoLapsAndTakesItsPlace()
    {
        Race();
        // Gate 3 does not win before both laps are done, and the lap text counts 1/2 and then 2/2.
        Do("trigger player 3", "wait 1");
        Assert.False(Script<Menager>("Menager").redWin);
        Assert.Contains("tabele/tabela1/Lap: Laps:1/2", Do("trigger player lap"));
        Do("trigger player 3", "wait 1");
        Assert.False(Script<Menager>("Menager").redWin);
        Assert.Contains("tabele/tabela1/Lap: Laps:2/2", Do("trigger player lap"));

        // miliord hides granica and shows po1 only; gate 2 then shows po2.
        Do("trigger player miliord", "wait 1");
        Assert.False(Shown("granica"));
        Assert.True(Shown("po1"));
        Assert.False(Shown("po2"));
        Do("trigger player 2", "wait 1");
        Assert.True(Shown("po2"));

        // After two laps gate 3 makes red win. Because green has passed more gates, secondd reads
        // Red, and the finished player no longer moves under W.
        Do("trigger greenCar pkt6", "trigger greenCar pkt2", "trigger player pkt6", "trigger player 3", "wait 1");
        Assert.True(Script<Menager>("Menager").redWin);
        Assert.Equal(RigidbodyConstraints.FreezeAll, Script<Rigidbody>("player").constraints);
        Assert.Equal("Red", Script<Text>("secondd").text);
        Assert.True(Shown("cameraaYellow"));
        Assert.False(Shown("cameraaGreen"));
        var z = At("player").z;
        Do("hold W 10");
        Assert.Equal(z, At("player").z);
    }

    [Fact]
    public void TheFinalTableShowsOnceAllThreeHaveFinished()
    {
        Race();
        // LastTable stays hidden until yellow also finishes. It then replaces tabele and lists the
        // cars in the order they finished.
        Do("trigger player lap", "trigger player lap", "trigger player 3", "trigger greenCar graE", "trigger greenCar 3E", "wait 1");
        Assert.False(Shown("LastTable"));
        var table = Do("trigger yellowCar graE", "trigger yellowCar 3E", "wait 1");
        Assert.True(Shown("LastTable"));
        Assert.False(Shown("tabele"));
        Assert.Contains("LastTable/firstt: Red", table);
        Assert.Contains("LastTable/secondd: Green", table);
        Assert.Contains("LastTable/thirdd: Yellow", table);
    }

    /// <summary>
    /// Best reads the digits after "The best:" or "The Best:". If neither is present, int.Parse
    /// throws.
    /// </summary>
    static int Best(string map1) => int.Parse(System.Text.RegularExpressions.Regex.Match(map1, @"map1: The [Bb]est: (\d+)").Groups[1].Value);

    [Fact]
    public void TheBestTimeIsKeptForEachMap()
    {
        Race();
        // A finish after about 100 frames records a best of 1 to 3 under theBest1, and Reset1
        // still shows it. A slower second run of 400 frames does not replace it. Map 2 keeps its
        // own record, XXX.
        var first = Best(Do("wait 100", "trigger player lap", "trigger player lap", "trigger player 3", "wait 1"));
        Assert.InRange(first, 1, 3);
        Assert.Equal(first, PlayerPrefs.GetInt("theBest1"));
        Assert.Equal(first, Best(Do("click Reset1")));

        Do("click OnClickStart", "wait 400", "trigger player lap", "trigger player lap", "trigger player 3");
        Assert.Equal(first, Best(Do("wait 1")));

        Assert.Equal(first, Best(Do("click Menu", "click ChangeScene1")));
        Assert.Contains("map1: The Best: XXX", Do("click Menu", "click ChangeScene2"));
    }

    [Fact]
    public void RedLosesWhenBothRivalsFinishFirst()
    {
        // When both rivals finish before red, koniec reads YOU LOST, the player's go flag is
        // cleared and green's agent stops.
        Race();
        Do("trigger greenCar graE", "trigger greenCar 3E", "wait 1");
        Assert.False(Shown("koniec"));
        var lost = Do("trigger yellowCar graE", "trigger yellowCar 3E", "wait 1");
        Assert.Contains("koniec: YOU LOST", lost);
        Assert.False(Script<Drive>("player").go);
        Assert.Equal(0, Script<MoveRIVAL>("greenCar").agent.speed);
    }

    [Fact]
    public void GizmosDrawEachTrackInItsColours()
    {
        // The gizmos command prints each drawn shape: 8 spheres and 6 lines in all. Emptying the
        // waypoints list removes every green shape.
        var drawn = Do("click ChangeScene1", "gizmos");
        Assert.Contains("sphere (-4, 0, 20) 0.1 green", drawn);
        Assert.Contains("line (-4, 0, 20) (16, 0, 40) red", drawn);
        Assert.Contains("sphere (4, 0, 20) 0.1 red", drawn);
        Assert.Contains("line (44, 0, 20) (24, 0, 0) blue", drawn);
        Assert.Equal(8, System.Text.RegularExpressions.Regex.Matches(drawn, "sphere").Count);
        Assert.Equal(6, System.Text.RegularExpressions.Regex.Matches(drawn, "line").Count);

        Script<waypoints>("waypoints").way.Clear();
        Assert.DoesNotContain("green", Do("gizmos"));
    }
}
