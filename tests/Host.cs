// The few host steps the tests share: a fresh scene, wired buttons, presses, drags and hits,
// delivered by SendMessage as the engine's input and physics would.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Host
{
    static readonly FieldInfo[] statics = typeof(GameManager).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly).ToArray();
    static readonly object[] initial = statics.Select(f => f.GetValue(null)).ToArray();
    static StringWriter output;

    /// <summary>What the stand-in printed since Start.</summary>
    public static string Output => output.ToString();

    /// <summary>A new process's state: an empty scene on that level and the scripts' statics as they start.</summary>
    public static void Start(int level)
    {
        Engine.Reset(level);
        for (int i = 0; i < statics.Length; i++) statics[i].SetValue(null, initial[i]);
        Console.SetOut(output = new StringWriter());
    }

    public static T Script<T>(string name = null) where T : MonoBehaviour =>
        new GameObject(name ?? typeof(T).Name).AddComponent<T>();

    /// <summary>The scene's button: pressing it sends message to target while it is enabled.</summary>
    public static tk2dButton Button(string name, MonoBehaviour target, string message, bool enabled = true)
    {
        tk2dButton button = GameObject.Find(name).GetComponent<tk2dButton>();
        button.targetObject = target.gameObject;
        button.messageName = message;
        button.enabled = enabled;
        return button;
    }

    public static float Alpha(string name) => GameObject.Find(name).GetComponent<tk2dSprite>().color.a;

    public static bool On(string button) => GameObject.Find(button).GetComponent<tk2dButton>().enabled;

    public static bool Playing(string sound) => GameObject.Find(sound).GetComponent<AudioSource>().isPlaying;

    /// <summary>The scene's named iTween path through the points (x, y, x, y...).</summary>
    public static void Path(string name, params float[] xy)
    {
        iTweenPath path = new GameObject(name).AddComponent<iTweenPath>();
        path.pathName = name;
        for (int i = 0; i < xy.Length; i += 2) path.nodes.Add(new Vector3(xy[i], xy[i + 1], 0f));
    }

    public static void Press(string name) => GameObject.Find(name).SendMessage("OnMouseUp");

    public static GameObject At(string name, float x, float y)
    {
        GameObject go = GameObject.Find(name);
        go.transform.position = new Vector3(x, y, 0f);
        return go;
    }

    /// <summary>Presses the object where it stands, drags it to (x, y) over some frames, and lets go.</summary>
    public static void Drag(GameObject go, float x, float y, int frames = 1)
    {
        Input.mousePosition = go.transform.position;
        go.SendMessage("OnMouseDown");
        for (int i = 0; i < frames; i++)
        {
            Input.mousePosition = new Vector3(x, y, 0f);
            go.SendMessage("OnMouseDrag");
            Engine.Frame();
        }
        go.SendMessage("OnMouseUp");
    }

    /// <summary>The engine's physics: a contact only while both objects hold an enabled collider.</summary>
    static bool Touching(GameObject go, GameObject other) =>
        go.GetComponent<BoxCollider2D>() is { enabled: true } && other.GetComponent<BoxCollider2D>() is { enabled: true };

    public static void Trigger(GameObject go, GameObject other)
    {
        if (Touching(go, other)) go.SendMessage("OnTriggerEnter2D", other.GetComponent<BoxCollider2D>());
    }

    public static void Collide(GameObject go, GameObject other)
    {
        if (Touching(go, other)) go.SendMessage("OnCollisionEnter2D", new Collision2D(other));
    }
}
