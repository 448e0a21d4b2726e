using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the example afresh, with the game's static state as at the program's start.</summary>
public abstract class Play
{
    static readonly List<KeyValuePair<FieldInfo, object>> initial = typeof(All_GKDingYi).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly)
        .Select(f => new KeyValuePair<FieldInfo, object>(f, f.GetValue(null))).ToList();

    protected Host host;

    protected Play()
    {
        Restart(false, null);
    }

    /// <summary>A new start of the program, as from the command line.</summary>
    protected void Restart(bool android, string prefs)
    {
        foreach (KeyValuePair<FieldInfo, object> field in initial) field.Key.SetValue(null, field.Value);
        host = new Host(android, 1, prefs);
    }

    protected string Do(params string[] commands)
    {
        return string.Concat(commands.Select(host.Do));
    }

    /// <summary>Runs frames until the condition holds, at most the given number.</summary>
    protected void WaitFor(Func<bool> condition, int frames = 3000)
    {
        for (int i = 0; i < frames && !condition(); i++) Do("wait 1");
        Assert.True(condition());
    }

    protected static string Text(string label)
    {
        return GameObject.Find(label).GetComponent<UILabel>().text;
    }

    protected static bool Shows(string name)
    {
        return GameObject.Find(name) != null;
    }

    protected static Transform Runner
    {
        get { return GameObject.Find("Player").transform; }
    }

    /// <summary>Puts one of Map_3's pickups on the road at z, as Floor_Create would.</summary>
    protected static GameObject Place(int pickup, float z)
    {
        Transform placed = (Transform)UnityEngine.Object.Instantiate(GameObject.Find("Floor_Create").GetComponent<Floor_Create>().DaoJu_List[pickup]);
        placed.position = new Vector3(0, 0, z);
        return placed.gameObject;
    }
}
