// Stand-in for the Unity player (host/): not Unity. It builds the game's scenes in code (Scenes.cs), runs
// frames of the UnityEngine stand-in's player loop, turns commands read from standard input into key
// presses, button clicks, collisions and triggers (there is no physics engine), and prints after each
// command the texts that the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
    /// <summary>
    /// Collisions started by hit and not yet ended by leave. Before each frame, Run sends
    /// OnCollisionStay for every pair in this list. Building a scene clears it, because the old
    /// objects are gone.
    /// </summary>
    static readonly List<(GameObject self, Collision other)> contacts = new List<(GameObject, Collision)>();
    /// <summary>
    /// Set by the scene builder. Capture clears it and runs the new scene's first frame before
    /// reading the screen.
    /// </summary>
    static bool loaded;

    public static void Main()
    {
        Console.Write(Start());
        string line;
        // Stops when a script has called Application.Quit or when input runs out.
        while (!Application.isQuitting && (line = Console.ReadLine()) != null)
        {
            if (Console.IsInputRedirected)
            {
                // Echoes each command when input comes from a file or pipe, so the transcript
                // shows which command produced which output.
                Console.WriteLine("> " + line);
            }
            Console.Write(Do(line));
        }
    }

    // a new run: nothing saved, scene 0 loaded
    public static string Start()
    {
        PlayerPrefs.DeleteAll();
        Application.isQuitting = false;
        // PlayerLoop.LoadPending calls this only after it has cleared the old objects and
        // coroutines.
        SceneManager.build = index =>
        {
            contacts.Clear();
            loaded = true;
            Scenes.Build(index);
        };
        // LoadScene only records the index; LoadPending builds scene 0 at once, and then Capture
        // runs its first frame because loaded is now true.
        return Capture(() =>
        {
            SceneManager.LoadScene(0);
            PlayerLoop.LoadPending();
        });
    }

    // runs one command and returns what it printed and the texts on the screen after it
    public static string Do(string line)
    {
        // Runs of spaces are dropped: "  wait   3" gives ["wait", "3"]. An empty line gives no
        // words, which the null case ignores.
        return Capture(() => Command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)));
    }

    /// <summary>
    /// Console output goes into the returned string, including Debug.Log, the scene prints and the
    /// gizmo lines. The finally block restores the console even when a script throws, and the
    /// exception still propagates.
    /// </summary>
    static string Capture(Action action)
    {
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
            if (loaded)
            {
                // a scene that has just loaded runs its first frame before the screen shows it
                loaded = false;
                Run(1);
            }
            // Lists active objects in creation order, skipping those with no Text or only blank
            // text.
            foreach (var text in PlayerLoop.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Text>()))
            {
                if (!string.IsNullOrWhiteSpace(text?.text))
                {
                    Console.WriteLine(Path(text.transform) + ": " + text.text);
                }
            }
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    /// <summary>
    /// For "hit player yellow", name is "player yellow", named is "player" and last is "yellow". A
    /// lone "wait" has last equal to "wait" itself.
    /// </summary>
    static void Command(string[] words)
    {
        var name = string.Join(" ", words.Skip(1));
        var named = string.Join(" ", words.Skip(1).SkipLast(1));
        var last = words.LastOrDefault();
        switch (words.FirstOrDefault())
        {
            case "click":
                Click(name);
                break;
            case "hold":
                // Each word is matched to a KeyCode name ignoring case, so "hold w uparrow 10"
                // holds W and UpArrow for ten frames. A word with no match becomes null and stops
                // the command.
                var keys = words.Skip(1).SkipLast(1).Select(w => Enum.GetNames<KeyCode>().FirstOrDefault(k => k.Equals(w, StringComparison.OrdinalIgnoreCase))).ToList();
                if (keys.Contains(null))
                {
                    Console.WriteLine("unknown key in: " + named);
                    break;
                }
                // Hold also clears the previous frame's keys, so every held key reads as down on
                // the first frame.
                Input.Hold(keys.Select(Enum.Parse<KeyCode>));
                Frames(last);
                // The keys are released even when the frame count was rejected.
                Input.Hold(Array.Empty<KeyCode>());
                break;
            case "wait":
                Frames(last);
                break;
            case "trigger":
                var other = Other(last);
                // The collider sits on a new object outside the scene whose name and tag are last.
                Object(named)?.SendMessage("OnTriggerEnter", other.AddComponent<Collider>());
                break;
            case "hit":
                var self = Object(named);
                if (self != null)
                {
                    var collision = new Collision(Other(last));
                    // The contact is kept so that each following frame sends OnCollisionStay until
                    // a matching leave.
                    contacts.Add((self, collision));
                    self.SendMessage("OnCollisionEnter", collision);
                }
                break;
            case "leave":
                // Finds the first contact by the scene object's name and the other side's tag.
                // When there is none, the default tuple has a null self.
                var contact = contacts.FirstOrDefault(c => c.self.name == named && c.other.gameObject.tag == last);
                if (contact.self == null)
                {
                    Console.WriteLine("no contact: " + name);
                    break;
                }
                contacts.Remove(contact);
                contact.self.SendMessage("OnCollisionExit", contact.other);
                break;
            case null:
                break;
            case "gizmos":
                // Iterates over a copy, so objects created by handlers don't disturb the loop.
                PlayerLoop.objects.ToList().ForEach(o => o.SendMessage("OnDrawGizmos"));
                break;
            case "show":
                var shown = Object(name);
                if (shown != null)
                {
                    Console.WriteLine(Show(shown));
                }
                break;
            default:
                Console.WriteLine("unknown command: " + string.Join(" ", words));
                break;
        }
    }

    // a UI button: the public method of that name on the loaded scene's script that has it
    static void Click(string method)
    {
        // Searches every object, inactive ones too, for the first script whose own type declares a
        // public instance method of that name; inherited methods such as StartCoroutine don't
        // count. SendMessage then reaches every script on that object.
        var script = PlayerLoop.objects.SelectMany(o => o.GetComponents<MonoBehaviour>())
            .FirstOrDefault(s => s.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) != null);
        if (script == null)
        {
            Console.WriteLine("no button calls: " + method);
            return;
        }
        script.gameObject.SendMessage(method);
        // A scene the button asked for loads now, and Capture runs its first frame.
        PlayerLoop.LoadPending();
    }

    static void Frames(string count)
    {
        // Zero runs no frame; negatives and words are rejected.
        if (!int.TryParse(count, out var frames) || frames < 0)
        {
            Console.WriteLine("not a number of frames: " + count);
            return;
        }
        Run(frames);
    }

    static void Run(int frames)
    {
        // Stops early once a script quits. Contacts get OnCollisionStay before each frame's Start
        // and Update.
        for (int i = 0; i < frames && !Application.isQuitting; i++)
        {
            foreach (var (self, other) in contacts.ToList())
            {
                self.SendMessage("OnCollisionStay", other);
            }
            PlayerLoop.Frame();
        }
    }

    static GameObject Object(string name)
    {
        // An exact, case-sensitive match over all objects, inactive ones included. With duplicate
        // names, such as the wheels, the first one created wins.
        var found = PlayerLoop.objects.FirstOrDefault(o => o.name == name);
        if (found == null)
        {
            Console.WriteLine("no object: " + name);
        }
        return found;
    }

    // the other side of a contact: an object with that tag, outside the scene
    static GameObject Other(string tag)
    {
        // The constructor registers every object in PlayerLoop.objects; removing it keeps it out
        // of name and tag lookups, updates and the screen. For example, "hit player yellow" uses a
        // new object named and tagged yellow.
        var other = new GameObject(tag) { tag = tag };
        PlayerLoop.objects.Remove(other);
        return other;
    }

    static string Show(GameObject o)
    {
        var parts = new List<string> { o.activeInHierarchy ? "active" : "inactive", "position " + o.transform.position, "rotation " + o.transform.eulerAngles };
        var text = o.GetComponent<Text>();
        if (text != null)
        {
            parts.Add($"text \"{text.text}\" {text.color}");
        }
        var camera = o.GetComponent<Camera>();
        if (camera != null)
        {
            // A size of 1 prints as "1" and 2.5 as "2.5".
            parts.Add("size " + camera.orthographicSize.ToString("0.##", CultureInfo.InvariantCulture));
        }
        var body = o.GetComponent<Rigidbody>();
        if (body != null)
        {
            parts.Add("constraints " + body.constraints);
        }
        var audio = o.GetComponent<AudioSource>();
        if (audio != null)
        {
            parts.Add("audio " + (audio.clip?.name ?? "none") + (audio.isPlaying ? " playing" : " stopped") + (audio.mute ? " muted" : "") + (audio.oneShots > 0 ? ", one-shots " + audio.oneShots : ""));
        }
        return o.name + ": " + string.Join(", ", parts);
    }

    // names from the top, so that the two players' texts are told apart
    static string Path(Transform t) => t.parent == null ? t.gameObject.name : Path(t.parent) + "/" + t.gameObject.name;
}
