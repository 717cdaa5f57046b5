// The start: does Unity's part for the game's scripts and no more. It loads a scene (a GameObject
// per script, the inspector fields the scene would fill), calls Awake, Start and Update as Unity
// does, and relays clicks typed on standard input, one "Script.method [argument]" a line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public class SceneHost
{
    static readonly Dictionary<string, Type[]> scenes = new Dictionary<string, Type[]>
    {
        { "MainMenu", new[] { typeof(LoadGameControlScenes), typeof(ControlGooglePlayConection) } },
        { "Game", new[] { typeof(GameControl), typeof(ControlNewTeam), typeof(ControlScenes) } },
    };

    const int maxFrames = 10000;
    readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
    readonly Dictionary<GameObject, string> shown = new Dictionary<GameObject, string>();

    public string Scene { get; private set; }
    public bool Quit { get { return Application.quitRequested; } }

    public T Script<T>() where T : MonoBehaviour
    {
        return scripts.OfType<T>().First();
    }

    /// <summary>Loads a scene: its objects and fields, then every Awake, then every Start.</summary>
    public List<string> Load(string scene)
    {
        GameObject.scene.Clear();
        scripts.Clear();
        shown.Clear();
        SceneManager.requestedScene = null;
        Application.quitRequested = false;
        Scene = scene;
        foreach (Type type in scenes[scene])
        {
            MonoBehaviour script = (MonoBehaviour)new GameObject(type.Name).AddComponent(type);
            foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (f.FieldType == typeof(Canvas) || f.FieldType == typeof(UIPolygon))
                {
                    f.SetValue(script, new GameObject(f.Name).AddComponent(f.FieldType));
                }
                if (f.FieldType == typeof(Sprite) || f.FieldType == typeof(AudioClip))
                {
                    UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(f.FieldType);
                    asset.name = f.Name;
                    f.SetValue(script, asset);
                }
            }
            scripts.Add(script);
        }
        Call("Awake");
        Call("Start");
        List<string> lines = new List<string> { "scene: " + scene };
        lines.AddRange(Changes());
        return lines;
    }

    /// <summary>
    /// Calls a public handler as a button's On Click does, runs frames until the black overlay is
    /// off again, and loads the scene the click asked for.
    /// </summary>
    public List<string> Click(string command)
    {
        string[] parts = command.Trim().Split(' ', 2);
        string[] target = parts[0].Split('.');
        MonoBehaviour script = target.Length == 2 ? scripts.FirstOrDefault(s => s.GetType().Name == target[0]) : null;
        MethodInfo method = script == null ? null : script.GetType().GetMethod(target[1], BindingFlags.Public | BindingFlags.Instance);
        if (method == null)
        {
            return new List<string> { "unknown command: " + command };
        }
        object[] arguments = method.GetParameters().Length == 1 ? new object[] { parts.Length > 1 ? parts[1] : string.Empty } : null;
        Invoke(method, script, arguments);
        RunFrames(1);
        Canvas overlay = GameObject.scene.ContainsKey("canvasNegro") ? GameObject.Find("canvasNegro").GetComponent<Canvas>() : null;
        for (int i = 0; overlay != null && overlay.enabled && i < maxFrames; i++)
        {
            RunFrames(1);
        }
        List<string> lines = Changes();
        if (SceneManager.requestedScene != null && !Quit)
        {
            lines.AddRange(Load(SceneManager.requestedScene));
        }
        return lines;
    }

    /// <summary>Runs n Update frames of 1/60 s and reports what they changed.</summary>
    public List<string> Frames(int n)
    {
        RunFrames(n);
        return Changes();
    }

    void RunFrames(int n)
    {
        Time.deltaTime = 1f / 60f;
        for (int i = 0; i < n; i++)
        {
            Call("Update");
        }
    }

    void Call(string message)
    {
        foreach (MonoBehaviour script in scripts.ToList())
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
            if (method != null && script.enabled)
            {
                Invoke(method, script, null);
            }
        }
    }

    static void Invoke(MethodInfo method, object target, object[] arguments)
    {
        try
        {
            method.Invoke(target, arguments);
        }
        catch (TargetInvocationException e)
        {
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
        }
    }

    /// <summary>Each Text whose text changed since the last report, then the canvases that are on.</summary>
    List<string> Changes()
    {
        List<string> lines = new List<string>();
        List<string> canvases = new List<string>();
        foreach (GameObject go in GameObject.scene.Values.ToList())
        {
            foreach (Component c in go.components)
            {
                Text text = c as Text;
                string before;
                if (text != null && text.text != (shown.TryGetValue(go, out before) ? before : "New Text"))
                {
                    lines.Add(go.name + ": " + text.text.Replace("\n", " / "));
                    shown[go] = text.text;
                }
                if (c is Canvas && ((Canvas)c).enabled)
                {
                    canvases.Add(go.name);
                }
            }
        }
        lines.Add("canvases on: " + string.Join(" ", canvases));
        return lines;
    }
}

public static class Program
{
    public static int Main(string[] args)
    {
        SceneHost host = new SceneHost();
        Print(host.Load(args.Length > 0 ? args[0] : "MainMenu"));
        string line;
        while (!host.Quit && (line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length == 0) continue;
            Console.WriteLine("> " + line.Trim());
            try
            {
                string[] parts = line.Trim().Split(' ');
                Print(parts[0] == "frames" ? host.Frames(int.Parse(parts[1])) : host.Click(line));
            }
            catch (Exception e)
            {
                // As in Unity, an exception in a handler is logged and the game goes on.
                Debug.Log(e);
                Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
            }
        }
        return 0;
    }

    static void Print(List<string> lines)
    {
        foreach (string l in lines) Console.WriteLine(l);
    }
}
