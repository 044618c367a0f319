/*
 * Tests two-player mode on map 1. TurnOnTwoPlayers replaces the yellow car with carRed2, driven on
 * the arrow keys, and splits the display into tabelaUp for the player and tabelaDown for carRed2,
 * each with its own clock, speed, laps and hurt panel. Both players finish by the same lap and
 * gate-3 rule as in single play.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TwoPlayerTests : Play
{
    [Fact]
    public void TwoPlayersBringPlayerTwoInForTheYellowCar()
    {
        // Yellow is set to 3 Person before two players start. Seventy-five frames after Go,
        // ortCamRed3 is on and ortCamRed2 is off.
        Do("click ChangeScene1", "click OnCameraChangedYellow", "click TurnOnTwoPlayers");
        Assert.False(Shown("yellowCar"));
        Assert.True(Shown("carRed2"));
        Assert.True(Shown("kurCamera") && Shown("czarny"));
        Assert.False(Shown("camer") || Shown("znikaj"));
        // Go comes 150 frames after TurnOnTwoPlayers, without OnClickStart.
        var go = Do("wait 150");
        Assert.Contains("odliczanie: Go", go);
        Assert.True(Shown("tabelaUp") && Shown("tabelaDown"));
        Assert.False(Shown("tabela1"));
        var running = Do("wait 75");
        Assert.Contains("tabele/tabelaUp/timeUp: Race time: 1", running);
        Assert.Contains("tabele/tabelaDown/timeDown: Race time: 1", running);
        Assert.False(Shown("ortCamRed2"));
        Assert.True(Shown("ortCamRed3"));
        Assert.InRange(Script<Camera>("ortCamRed3").orthographicSize, 9.7f, 10);
    }

    [Fact]
    public void PlayerTwoDrivesOnTheArrowsAndBothCrash()
    {
        TwoPlayers();
        // W and UpArrow each bring their car to 10 km/h. Up with Right turns carRed2 to a yaw of
        // 20, and DownArrow reverses it.
        var driving = Do("hold W UpArrow 20");
        Assert.Contains("tabele/tabelaUp/licznikV2: 10km/h", driving);
        Assert.Contains("tabele/tabelaDown/licznikV2 (1): 10km/h", driving);
        Assert.True(Shown("carRed2") && Obj("carRed2").transform.position.z > 11);
        Assert.True(PlayerLoop.objects.Find(o => o.tag == "flames2").activeInHierarchy);
        Do("hold UpArrow RightArrow 10");
        Assert.Equal(20, Obj("carRed2").transform.eulerAngles.y);
        var z = At("carRed2").z;
        Do("hold DownArrow 10");
        Assert.True(At("carRed2").z < z);

        // carRed2 touching Player for 20 frames drops its health to 90 and shows hurtTwo (1) until
        // the contact ends. The player hit by green shows hurtTwo, not buttonRed.
        Do("hit carRed2 Player", "wait 20");
        Assert.Equal(90, Script<Drive1>("carRed2").health);
        Assert.True(Shown("hurtTwo (1)"));
        Do("leave carRed2 Player");
        Assert.False(Shown("hurtTwo (1)"));
        Do("hit player green", "wait 5");
        Assert.True(Shown("hurtTwo"));
        Assert.False(Shown("buttonRed"));
    }

    [Fact]
    public void BothPlayersCountTheirLapsAndFinish()
    {
        TwoPlayers();
        Assert.Contains("tabele/tabelaUp/Lap2: Laps:1/2", Do("trigger player lap"));
        Assert.Contains("tabele/tabelaUp/Lap2: Laps:2/2", Do("trigger player lap"));
        // Gate 3 after one lap does not win for carRed2. After its second lap it does, and
        // LastTable shows once green has finished too.
        Do("trigger carRed2 lap", "trigger carRed2 3", "wait 1");
        Assert.False(Script<Menager>("Menager").yellowWin);
        Assert.Contains("tabele/tabelaDown/Lap2 (1): Laps:2/2", Do("trigger carRed2 lap"));
        var best = Do("wait 100", "trigger carRed2 3", "wait 50", "trigger player 3", "trigger greenCar graE", "trigger greenCar 3E", "wait 1");
        Assert.True(Script<Menager>("Menager").redWin && Script<Menager>("Menager").yellowWin);
        Assert.True(Shown("LastTable"));
        Assert.Contains("map1: The best: 3", best);
    }
}
