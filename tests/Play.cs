using System.Linq;
using UnityEngine;
using Xunit;

// the engine's state is static: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game through the host's own commands, from a new run at the menu.
public abstract class Play
{
    protected Play()
    {
        // Each test builds a new object, so each one starts a new run at the menu; the shared
        // static state is why the tests run one at a time.
        Game.Start();
    }

    // runs the commands and returns what the last one printed
    protected static string Do(params string[] commands)
    {
        var output = "";
        foreach (var command in commands)
        {
            output = Game.Do(command);
        }
        return output;
    }

    /// <summary>
    /// Throws when no object has the name; with duplicate names the first one wins.
    /// </summary>
    protected static GameObject Obj(string name) => PlayerLoop.objects.First(o => o.name == name);

    protected static T Script<T>(string name) where T : Component => Obj(name).GetComponent<T>();

    protected static Vector3 At(string name) => Obj(name).transform.position;

    protected static bool Shown(string name) => Obj(name).activeInHierarchy;

    // map 1 from the menu, one player, to the end of the countdown
    protected static string Race() => Do("click ChangeScene1", "click OnClickStart", "wait 200");

    // map 1, two players, to the end of the countdown
    protected static string TwoPlayers() => Do("click ChangeScene1", "click TurnOnTwoPlayers", "wait 200");
}
