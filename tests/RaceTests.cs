/*
 * Tests single-player races on map 1: the countdown, driving, crashes, pausing, the music toggle
 * and the camera choice. Each test clicks ChangeScene1 and usually OnClickStart, then steps frames
 * with "wait" or "hold". It checks printed UI paths such as "tabele/tabela1/Lap", whether objects
 * are shown, and the physics state of the player.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceTests : Play
{
    [Fact]
    public void TheCountdownStartsTheRace()
    {
        Do("click ChangeScene1");
        // The countdown advances one step every 50 frames: 3 on start, then 2, 1 and Go. Go
        // arrives 150 frames after OnClickStart.
        Assert.Contains("odliczanie: 3", Do("click OnClickStart"));
        Assert.Contains("odliczanie: 2", Do("wait 50"));
        Assert.Contains("odliczanie: 1", Do("wait 50"));
        var go = Do("wait 50");
        Assert.Contains("odliczanie: Go", go);
        // At Go the lap text reads 0 of 2 and the best result is still XXX. Nothing under znikaj
        // prints any more, the race camera is tilted to 25 degrees and ortCamRed stays off.
        Assert.Contains("tabele/tabela1/Lap: Laps:0/2", go);
        Assert.Contains("tabele/first: XXX", go);
        Assert.DoesNotContain("znikaj", go);
        Assert.Equal(25, Obj("camer").transform.eulerAngles.x);
        Assert.False(Shown("ortCamRed"));
        var running = Do("wait 125");
        Assert.DoesNotContain("odliczanie", running);
        Assert.Contains("tabele/tabela1/time: Race time: 2", running);
    }

    [Fact]
    public void WDrivesTheCarAfterGoAndTheWheelsSteer()
    {
        // Holding W during the countdown leaves the player at z 0. After Go, 20 frames of W give
        // 10 km/h and a z near 12.
        Do("click ChangeScene1", "click OnClickStart", "hold W 50");
        Assert.Equal(0, At("player").z);
        Do("wait 150");
        var driving = Do("hold W 20");
        Assert.Contains("licznikV: 10km/h", driving);
        Assert.InRange(At("player").z, 11.9f, 12.1f);
        // the engine's one-second sound, not one more each frame
        Assert.Equal(1, Script<AudioSource>("player").oneShots);
        // The flame shows only while W is held: one frame without it reads 0 km/h and hides the
        // flame.
        Assert.True(Shown("flame"));
        Assert.Contains("licznikV: 0km/h", Do("wait 1"));
        Assert.False(Shown("flame"));

        // Twenty frames of W with D turn the car to a yaw of 40 and the front wheel to 15. Fifteen
        // frames of W alone bring the wheel back to 0.
        Do("hold W D 20");
        Assert.Equal(40, Obj("player").transform.eulerAngles.y);
        Assert.Equal(15, Obj("wheel1").transform.localRotation.eulerAngles.y);
        Do("hold W 15");
        Assert.Equal(0, Obj("wheel1").transform.localRotation.eulerAngles.y);

        var z = At("player").z;
        Do("hold S 10");
        Assert.True(At("player").z < z);

        // A long hold of 600 frames must end between 191 and 199 km/h.
        var boost = Do("hold W 600");
        Assert.Matches("licznikV: 19[1-9]km/h", boost);
    }

    [Fact]
    public void CrashesFlashRedAndHurt()
    {
        // Hitting "brand" plays the clip "bum" and shows buttonRed for fewer than 10 frames. W
        // then has no effect for the next 20 frames, and the car moves again after a further 20.
        Race();
        Do("hit player brand");
        Assert.Equal("bum", Script<AudioSource>("player").clip.name);
        Assert.True(Shown("buttonRed"));
        Do("wait 10");
        Assert.False(Shown("buttonRed"));
        var z = At("player").z;
        Do("hold W 20");
        Assert.Equal(z, At("player").z);
        Do("wait 20", "hold W 5");
        Assert.True(At("player").z > z);

        // Staying in contact with yellow for 20 frames leaves health at 90, and buttonRed stays
        // shown until the contact ends.
        Do("hit player yellow", "wait 20");
        Assert.Equal(90, Script<Drive>("player").health);
        Assert.True(Shown("buttonRed"));
        Do("leave player yellow");
        Assert.False(Shown("buttonRed"));

        // Once red has done two laps and passed gate 3, a hit from yellow neither lowers health
        // nor flashes red.
        Do("trigger player lap", "trigger player lap", "trigger player 3", "wait 1", "hit player yellow", "wait 1");
        Assert.Equal(90, Script<Drive>("player").health);
        Assert.False(Shown("buttonRed"));
    }

    [Fact]
    public void EscapePausesAndResumesTheRace()
    {
        // Escape during the countdown does not pause. After Go it shows pausa, and while paused
        // the clock, the green car and the player all stay still.
        Do("click ChangeScene1", "click OnClickStart", "hold Escape 1");
        Assert.False(Shown("pausa"));
        Do("wait 200", "hold Escape 1");
        Assert.True(Shown("pausa"));
        var green = At("greenCar");
        var time = Script<Text>("time").text;
        Do("wait 100", "hold W 10");
        Assert.Equal(time, Script<Text>("time").text);
        Assert.Equal(green, At("greenCar"));
        Assert.Equal(0, At("player").z);

        // A second Escape resumes the race, so W moves the player and the green car moves again.
        Do("hold Escape 1", "hold W 10");
        Assert.False(Shown("pausa"));
        Assert.True(At("player").z > 0);
        Assert.NotEqual(green, At("greenCar"));

        // ClickedReturn also resumes: the clock advances and the player's constraints go back to
        // None.
        Do("hold Escape 1", "click ClickedReturn");
        Assert.False(Shown("pausa"));
        time = Script<Text>("time").text;
        Do("wait 60");
        Assert.NotEqual(time, Script<Text>("time").text);
        Assert.Equal(RigidbodyConstraints.None, Script<Rigidbody>("player").constraints);
    }

    [Fact]
    public void TurnMusicMutesAndUnmutes()
    {
        // Each TurnMusic click flips the mute on the Menager audio source, swaps musicOn with
        // musicOff and rewrites the snd texts.
        var off = Do("click ChangeScene1", "click TurnMusic");
        Assert.Contains("znikaj/snd: MUSIC:OFF", off);
        Assert.True(Script<AudioSource>("Menager").mute);
        Assert.True(Shown("musicOff"));
        Assert.False(Shown("musicOn"));
        var on = Do("click TurnMusic");
        Assert.Contains("znikaj/snd: MUSIC:ON", on);
        Assert.False(Script<AudioSource>("Menager").mute);
        Assert.True(Shown("musicOn"));
        Assert.Equal("MUSIC:ON", Script<Text>("snd2").text);
    }

    [Fact]
    public void ThirdPersonTurnsOnTheOrthographicCamera()
    {
        // Each OnCameraChanged click toggles its car's label between 1 Person and 3 Person. Red
        // starts on 1 Person, since two clicks return it there.
        Assert.Contains("znikaj/cameraRed1: 1 Person", Do("click ChangeScene1", "click OnCameraChangedRed", "click OnCameraChangedRed"));
        Assert.Contains("znikaj/cameraYellow1: 3 Person", Do("click OnCameraChangedYellow"));
        Assert.Contains("znikaj/cameraRed1: 3 Person", Do("click OnCameraChangedRed"));
        Do("click OnClickStart", "wait 60");
        // With red on 3 Person, ortCamRed is on 60 frames after start, with an orthographic size
        // between 9.7 and 10.
        Assert.True(Shown("ortCamRed"));
        Assert.InRange(Script<Camera>("ortCamRed").orthographicSize, 9.7f, 10);
    }

    [Fact]
    public void MenuButtonsLeaveOrReloadTheMap()
    {
        Race();
        // Reset3 prints scene 3 and shows znikaj again. Menu goes to scene 0 and keeps 9 stored
        // for map1 and map4, and Exit from map 1 leaves map1 at 9 as well.
        Assert.Contains("scene 3", Do("click Reset3"));
        Assert.True(Shown("znikaj"));
        Assert.Contains("scene 0", Do("click Menu"));
        Assert.Equal(9, PlayerPrefs.GetInt("map1"));
        Assert.Equal(9, PlayerPrefs.GetInt("map4"));
        Do("click ChangeScene1", "click Exit");
        Assert.True(Application.isQuitting);
        Assert.Equal(9, PlayerPrefs.GetInt("map1"));
    }
}
