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
        foreach (KeyValuePair<FieldInfo, object> field in initial) field.Key.SetValue(null, field.Value);
        host = new Host(false, 1, null);
    }

    protected string Do(params string[] commands)
    {
        return string.Concat(commands.Select(host.Do));
    }

    protected static string Text(string label)
    {
        return GameObject.Find(label).GetComponent<UILabel>().text;
    }

    protected static bool Shows(string name)
    {
        return GameObject.Find(name) != null;
    }
}
