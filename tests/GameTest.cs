using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityStandIn;
using Xunit;

// The scripts and the engine keep static state, as Unity does: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test on a fresh engine with the example's scenes registered, new PlayerPrefs and the
/// scripts' statics as a new install has them; what the game writes to standard output (logs,
/// Android calls, opened addresses) is kept in Log. A script error fails the test.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly StringWriter output = new StringWriter();
    readonly TextWriter original = Console.Out;

    protected GameTest()
    {
        Console.SetOut(output);
        Engine.Reset();
        Scenes.Register();
        PauseSetting.levelbool = false;
        PauseSetting.winsc = false;
        GamePoint.fail = false;
        thirdpe.win1 = false;
    }

    public void Dispose()
    {
        Console.SetOut(original);
        Assert.Empty(Engine.Errors);
    }

    protected string Log { get { return output.ToString(); } }

    protected static int Count(string text, string part)
    {
        return text.Split(part).Length - 1;
    }

    /// <summary>Loads the scene and lets its first frame run, so Start has run everywhere.</summary>
    protected static void Load(string scene)
    {
        Engine.LoadScene(scene);
        Engine.Frame();
    }

    /// <summary>Builds a scene of a few objects in code, as a scene would hold them, and loads it.</summary>
    protected static void Build(Action build)
    {
        Engine.AddScene(100, "Test", build);
        Load("Test");
    }

    protected static void Run(float seconds) { Engine.Run(seconds); }

    /// <summary>An object by name, or by "parent/name" where several share a name.</summary>
    protected static GameObject Find(string path)
    {
        string[] names = path.Split('/');
        if (names.Length == 1) return Engine.Find(path);
        return Engine.Objects.First(o => o.name == names[1] && o.transform.parent != null && o.transform.parent.name == names[0]);
    }

    protected static T Script<T>() where T : Component
    {
        return Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<T>()).First(c => c != null);
    }

    /// <summary>Object B's collider reaches object A's scripts, as a contact in play does.</summary>
    protected static void Contact(GameObject target, string message, GameObject other)
    {
        target.SendMessage(message, other.GetComponent<Collider>() ?? other.AddComponent<BoxCollider>());
    }

    protected static Canvas Canvas(string name) { return Find(name).GetComponent<Canvas>(); }

    protected static bool Active(string name) { return Find(name).activeInHierarchy; }
}
