// The example plays the engine's part for the game's scripts: it builds each level, runs frames,
// passes on typed keys, swipes and clicks, and prints what a player would see.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        bool android = false;
        int seed = Environment.TickCount;
        string prefs = "prefs.txt";
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--android") android = true;
            else if (args[i] == "--seed") seed = int.Parse(args[++i]);
            else if (args[i] == "--prefs") prefs = args[++i];
        }
        Host host = new Host(android, seed, prefs);
        Console.Write(host.Report());
        string line;
        while (Engine.running && (line = Console.ReadLine()) != null)
        {
            Console.Write(host.Do(line));
        }
    }
}

/// <summary>A button as the editor wires it: a click runs its handler.</summary>
public class Button : MonoBehaviour
{
    public Action Click;

    void OnClick()
    {
        Click();
    }
}

public class Host
{
    static readonly Dictionary<string, Vector2> swipes = new Dictionary<string, Vector2>
    {
        { "up", new Vector2(0, 200) }, { "down", new Vector2(0, -200) }, { "left", new Vector2(-200, 0) }, { "right", new Vector2(200, 0) },
    };

    /// <summary>Starts the program at the first level; prefs names the PlayerPrefs file, null for none.</summary>
    public Host(bool android, int seed, string prefs)
    {
        Application.platform = android ? RuntimePlatform.Android : RuntimePlatform.WindowsPlayer;
        UnityEngine.Random.InitState(seed);
        PlayerPrefs.Open(prefs);
        Engine.running = true;
        Levels.Register();
        Engine.Load("Map_0");
        Engine.Frame();
    }

    /// <summary>Carries out one typed command and tells what the player sees then.</summary>
    public string Do(string line)
    {
        string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Concat(new[] { "", "", "" }).ToArray();
        string note = "";
        string level = Application.loadedLevelName;
        KeyCode key;
        Vector2 to;
        GameObject target = GameObject.Find(word[1]);
        float value;
        int frames;
        switch (word[0].ToLowerInvariant())
        {
            case "press":
                if (Enum.TryParse(word[1], true, out key)) Input.keys.Add(key);
                Input.anyKeyDown = true;
                Engine.Frame();
                break;
            case "swipe":
                if (!swipes.TryGetValue(word[1].ToLowerInvariant(), out to)) goto default;
                Input.touches = new[] { new Touch { position = new Vector2(400, 400), phase = TouchPhase.Began } };
                Engine.Frame();
                Input.touches = new[] { new Touch { position = new Vector2(400 + to.x, 400 + to.y), phase = TouchPhase.Ended } };
                Engine.Frame();
                break;
            case "click":
                Input.anyKeyDown = true;
                Input.mouseButtons[0] = true;
                if (target != null) target.SendMessage("OnClick");
                else note = "nothing to click named " + word[1] + "\n";
                Engine.Frame();
                break;
            case "set":
                if (target == null || target.GetComponent<UISlider>() == null || !float.TryParse(word[2], NumberStyles.Float, CultureInfo.InvariantCulture, out value)) goto default;
                target.GetComponent<UISlider>().value = value;
                Engine.Frame();
                break;
            case "wait":
                if (!int.TryParse(word[1], out frames)) goto default;
                for (; frames > 0 && Engine.running; frames--) Engine.Frame();
                break;
            case "load":
                if (!Engine.levels.ContainsKey(word[1])) goto default;
                Engine.Load(word[1]);
                Engine.Frame();
                break;
            case "quit":
                Engine.running = false;
                break;
            default:
                return "commands: press KEY, swipe up|down|left|right, click NAME, set NAME VALUE, wait FRAMES, load LEVEL, quit\n";
        }
        // A level loaded at the end of a frame is shown once its scripts have started.
        if (Application.loadedLevelName != level && Engine.running) Engine.Frame();
        return note + Report();
    }

    public string Report()
    {
        StringBuilder text = new StringBuilder();
        if (!Engine.running)
        {
            return "the game has quit\n";
        }
        text.AppendLine("== " + Application.loadedLevelName + " at " + Number(Time.time) + " s");
        GameObject runner = GameObject.Find("Player") ?? GameObject.Find("Runner");
        if (runner != null)
        {
            Vector3 p = runner.transform.position;
            Animator animator = runner.GetComponent<Animator>();
            text.Append("runner: x " + Number(p.x) + " y " + Number(p.y) + " z " + Number(p.z) + ", played " + animator.state);
            foreach (string flag in new[] { "JumpLoop", "TurnLeft", "TurnRight" }.Where(animator.GetBool)) text.Append(", " + flag + " on");
            if (runner.name == "Player") text.Append(", speed " + Number(All_GKDingYi.ForWard_Speed));
            text.AppendLine();
        }
        GameObject camera = GameObject.Find("Camera_Parent") ?? GameObject.Find("Camera");
        if (camera != null) text.AppendLine("camera: z " + Number(camera.transform.position.z));
        List<string> road = Children("Floor_Parent").Select(t => Number(t.position.z)).ToList();
        if (road.Count > 0) text.AppendLine("road: z " + string.Join(" ", road));
        List<string> pickups = Children("DaoJu_Parent").Select(t => t.name + " " + Number(t.position.z)).ToList();
        if (pickups.Count > 0) text.AppendLine("pickups: " + string.Join(", ", pickups));
        Line(text, "labels", UnityEngine.Object.FindObjectsOfType<UILabel>().Select(l => l.name + " " + l.text));
        Line(text, "bars", UnityEngine.Object.FindObjectsOfType<UISlider>().Select(s => s.name + " " + Number(s.value)));
        Line(text, "toggles", UnityEngine.Object.FindObjectsOfType<TweenAlpha>().Select(t => t.name + " " + (t.to == 1 ? "on" : "off")));
        Line(text, "shown", Levels.Shown.Where(go => go.activeInHierarchy)
            .Select(go => go.name + (go.GetComponent<TweenColor>()?.to.Equals(Color.red) == true ? " (red)" : "")));
        Line(text, "effects", UnityEngine.Object.FindObjectsOfType<ParticleSystem>().Where(p => p.isPlaying).Select(p => p.name));
        Inventory(text);
        GameObject music = GameObject.Find("Music");
        if (music != null)
        {
            AudioSource source = music.GetComponent<AudioSource>();
            text.AppendLine("music: " + (source.isPlaying ? source.clip.name + " at " + Number(source.volume) : "off"));
        }
        foreach (IGrouping<string, string> sound in AudioSource.started.Where(s => !s.StartsWith("BJ_Music")).GroupBy(s => s))
        {
            text.AppendLine("sound: " + sound.Key + (sound.Count() > 1 ? " (" + sound.Count() + " times)" : ""));
        }
        AudioSource.started.Clear();
        return text.ToString();
    }

    static void Inventory(StringBuilder text)
    {
        GameObject hero = GameObject.Find("Hero");
        if (hero == null) return;
        InvEquipment equipment = hero.GetComponent<InvEquipment>();
        Line(text, "worn", Enum.GetValues<InvBaseItem.Slot>().Skip(1).Select(slot => slot + " " + Item(equipment.GetItem(slot))));
        Line(text, "attached", equipment.GetComponentsInChildren<InvAttachmentPoint>()
            .Select(point => point.name + " " + (point.transform.childCount > 0 ? point.transform.GetChild(0).name : "-")));
        text.AppendLine("cursor: " + Item(UIItemSlot.heldItem));
    }

    static string Item(InvGameItem item)
    {
        return item == null ? "-" : item.baseItem.name + " #" + item.id + " (" + item.quality + ", level " + item.itemLevel + ")";
    }

    static IEnumerable<Transform> Children(string parent)
    {
        GameObject go = GameObject.Find(parent);
        return go == null ? Enumerable.Empty<Transform>() : Enumerable.Range(0, go.transform.childCount).Select(go.transform.GetChild);
    }

    static void Line(StringBuilder text, string title, IEnumerable<string> items)
    {
        if (items.Any()) text.AppendLine(title + ": " + string.Join(", ", items));
    }

    static string Number(float value)
    {
        return value.ToString("0.##", CultureInfo.InvariantCulture);
    }
}
