// Stand-in for the game's Unity scenes (part of host/, see Game.cs): builds them in code with the objects
// the scripts find by name or tag, their components, and the public fields wired as the inspector would.
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

static class Scenes
{
    public static void Build(int index)
    {
        // Index 0 builds the menu; every other index, including those past 4, builds a race.
        System.Console.WriteLine("scene " + index);
        if (index == 0)
        {
            Menu();
        }
        else
        {
            Race();
        }
    }

    // Scene 0: the menu, with its map carousel, the menu car and the wheels that turn
    static void Menu()
    {
        Label(Obj("info", x: 400, y: 300), "START");
        var second = Obj("info (1)", x: 400, y: -300);
        second.AddComponent<MenMenu>();
        string[] maps = { "jeden", "dwa", "trzy", "cztery" };
        for (int i = 0; i < maps.Length; i++)
        {
            // The labels are children of "info (1)" and sit 800 apart relative to it: jeden at 0,
            // dwa at 800, trzy at 1600 and cztery at 2400.
            Label(Obj(maps[i], second, x: 800 * i), "MAP " + (i + 1));
        }
        var car = Obj("car", z: 10);
        car.AddComponent<CarMenu>();
        for (int i = 0; i < 4; i++)
        {
            // i % 2 * 2 - 1 and i / 2 * 2 - 1 put the four wheels at (-1, -1), (1, -1), (-1, 1)
            // and (1, 1) in x and z around the car.
            Obj("wheel", car, "wheels2", x: i % 2 * 2 - 1, z: i / 2 * 2 - 1);
        }
        Obj("menager").AddComponent<menager>();
    }

    // Scenes 1 to 4: a race map
    static void Race()
    {
        // Wire looks objects up by name when it runs, so every object must exist before the Wire
        // calls at the end.
        var menager = Obj("Menager");
        var music = menager.AddComponent<AudioSource>();
        music.clip = new AudioClip { name = "music" };
        music.loop = true;
        // The clip loops, so the music counts as playing until Stop is called.
        music.Play();
        var mg = menager.AddComponent<Menager>();
        var player = Car("player", "Player", "flames", 0);
        // carRed2 shares the tag yellow with yellowCar, so FindGameObjectsWithTag("yellow")
        // returns both.
        var carRed2 = Car("carRed2", "yellow", "flames2", 4);
        var greenCar = Rival("greenCar", "green", -4);
        var yellowCar = Rival("yellowCar", "yellow", 4);
        var track = Obj("waypoints");
        // With x = -4, the points are at (-4, 0, 20), (16, 0, 40), (36, 0, 20) and (16, 0, 0). The
        // same transforms go into the waypoints script and into MoveRIVAL's points field.
        var way = Points(track, -4);
        track.AddComponent<waypoints>().way.AddRange(way);
        var track2 = Obj("Waypoints2");
        var way2 = Points(track2, 4);
        track2.AddComponent<Waypoints2>().way.AddRange(way2);

        foreach (var name in new[] { "came", "came1", "firstCam", "cameraaRed", "cameraaYellow", "cameraaGreen", "po", "po1", "po2", "granica", "dlaEnemy", "slider", "bumBam", "reszta" })
        {
            Obj(name);
        }
        Obj("camer").transform.localRotation = Quaternion.Euler(87, 0, 0);
        foreach (var name in new[] { "kurCamera", "ortCamRed", "ortCamRed1", "ortCamRed2", "ortCamRed3" })
        {
            // These cameras start inactive, with size 1 in place of the default 5.
            Obj(name, active: false).AddComponent<Camera>().orthographicSize = 1;
        }
        foreach (var name in new[] { "czarny", "LastTable", "pausa", "granicaDlaEnemy", "buttonRed", "hurtTwo", "hurtTwo (1)" })
        {
            // Inactive objects can still be fetched by this file's Find, which searches all
            // objects, unlike GameObject.Find.
            Obj(name, active: false);
        }
        Find("slider").AddComponent<Slider>();
        Label(Obj("koniec", active: false), "YOU LOST");
        Label(Find("pausa"), "PAUSE");
        // A child of the inactive pausa, so it stays off the screen until pausa is activated.
        Label(Obj("snd2", Find("pausa")), "MUSIC:ON");
        var znikaj = Obj("znikaj");
        Label(Obj("cameraRed1", znikaj), "1 Person");
        Label(Obj("cameraYellow1", znikaj), "1 Person");
        Label(Obj("snd", znikaj), "MUSIC:ON");
        Obj("musicOn", znikaj);
        Obj("musicOff", znikaj);
        Label(Obj("map1"), "The Best: XXX");
        // Empty labels print nothing until a script fills them in.
        Label(Obj("TheBest"), "");
        Label(Obj("odliczanie"), "");
        // Everything under tabele stays hidden until it is activated.
        var tabele = Obj("tabele", active: false);
        foreach (var name in new[] { "first", "second", "third" })
        {
            Label(Obj(name, tabele), "XXX");
        }
        Table(Obj("tabela1", tabele), "time", "Lap", "licznikV");
        Table(Obj("tabelaUp", tabele), "timeUp", "Lap2", "licznikV2");
        Table(Obj("tabelaDown", tabele), "timeDown", "Lap2 (1)", "licznikV2 (1)");
        foreach (var name in new[] { "firstt", "secondd", "thirdd" })
        {
            Label(Obj(name, Find("LastTable")), "");
        }

        // The field names differ from the cameras' object names, so the name lookup finds nothing
        // and the cameras are set explicitly.
        Wire(mg, ("ortRed", Cam("ortCamRed")), ("ortRed1", Cam("ortCamRed1")), ("ortRed2", Cam("ortCamRed2")), ("ortRed3", Cam("ortCamRed3")));
        Wire(player.AddComponent<Drive>(), ("rivalYellow", yellowCar), ("kurCm1", Cam("kurCamera")));
        // The name lookup would give carRed2 the licznikV2 and Lap2 under tabelaUp; these pairs
        // replace them with the (1) copies under tabelaDown and with hurtTwo (1).
        Wire(carRed2.AddComponent<Drive1>(), ("rivalYellow", yellowCar), ("licznikV2", Text("licznikV2 (1)")), ("Lap2", Text("Lap2 (1)")), ("hurtTwo", Find("hurtTwo (1)")));
        Wire(greenCar.AddComponent<MoveRIVAL>(), ("rivalYellow", yellowCar), ("points", way));
        Wire(yellowCar.AddComponent<MoveRival2>(), ("points", way2));
    }

    /// <summary>
    /// Every car gets children with the same names, so Wire's preference for the script's own
    /// children matters for these names.
    /// </summary>
    static GameObject Car(string name, string tag, string flames, float x)
    {
        var car = Obj(name, tag: tag, x: x);
        car.AddComponent<Rigidbody>();
        car.AddComponent<AudioSource>();
        Obj("wheel1", car, x: -1, z: 1);
        Obj("wheel2", car, x: 1, z: 1);
        Obj("wheel3", car, "wheel", x: -1, z: -1);
        Obj("wheel4", car, "wheel", x: 1, z: -1);
        Obj("flame", car, flames, z: -2);
        Obj("przod", car, z: 2);
        Obj("tyl", car, z: -2);
        return car;
    }

    static GameObject Rival(string name, string tag, float x)
    {
        var car = Obj(name, tag: tag, x: x);
        car.AddComponent<NavMeshAgent>();
        car.AddComponent<Rigidbody>();
        car.AddComponent<AudioSource>();
        Obj("wheel", car, "wheels2", z: -1);
        Obj("fire", car, "fire", z: -2);
        return car;
    }

    // made-up points round a loop
    static Transform[] Points(GameObject track, float x)
    {
        float[,] points = { { 0, 20 }, { 20, 40 }, { 40, 20 }, { 20, 0 } };
        return Enumerable.Range(0, points.GetLength(0)).Select(i => Obj("p" + i, track, x: x + points[i, 0], z: points[i, 1]).transform).ToArray();
    }

    static void Table(GameObject table, string time, string lap, string speed)
    {
        Label(Obj(time, table), "Race time: 0");
        Label(Obj(lap, table), "Laps:0/2");
        Label(Obj(speed, table), "0km/h");
    }

    // as the inspector: each public field gets the scene's object of its name (its own first), or that
    // object's component of the field's type, else the script's own; sounds are blank clips of a second;
    // then the rest
    static void Wire(MonoBehaviour script, params (string field, object value)[] rest)
    {
        foreach (var field in script.GetType().GetFields())
        {
            // OrderBy is stable, so objects under the script's own object come first and ties keep
            // creation order. For example, a GameObject field named wheel1 on the player's script
            // gets the player's own wheel1, not carRed2's.
            var named = PlayerLoop.objects.Where(o => o.name == field.Name).OrderBy(o => Under(o, script.gameObject) ? 0 : 1).FirstOrDefault();
            object value = field.FieldType == typeof(GameObject) ? named
                : field.FieldType == typeof(AudioClip) ? new AudioClip { name = field.Name, length = 1 }
                : typeof(Component).IsAssignableFrom(field.FieldType) ? (named ?? script.gameObject).GetComponent(field.FieldType)
                : null;
            // Null results leave the field's initial value in place.
            if (value != null)
            {
                field.SetValue(script, value);
            }
        }
        foreach (var (field, value) in rest)
        {
            // Applied after the name lookup, so these values replace it. Each name must be a
            // public instance field, or GetField returns null and SetValue throws.
            script.GetType().GetField(field).SetValue(script, value);
        }
    }

    /// <summary>
    /// True for any descendant at any depth, but not for root itself.
    /// </summary>
    static bool Under(GameObject o, GameObject root) => o.transform.parent != null && (o.transform.parent.gameObject == root || Under(o.transform.parent.gameObject, root));

    /// <summary>
    /// Includes inactive objects and throws when no object has that name.
    /// </summary>
    static GameObject Find(string name) => PlayerLoop.objects.First(o => o.name == name);

    static Camera Cam(string name) => Find(name).GetComponent<Camera>();

    static Text Text(string name) => Find(name).GetComponent<Text>();

    static GameObject Obj(string name, GameObject parent = null, string tag = "Untagged", bool active = true, float x = 0, float y = 0, float z = 0)
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.parent = parent?.transform;
        o.transform.localPosition = new Vector3(x, y, z);
        o.SetActive(active);
        return o;
    }

    static GameObject Label(GameObject o, string text)
    {
        o.AddComponent<Text>().text = text;
        return o;
    }
}
