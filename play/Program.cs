// The start: a console host doing the engine's part. Usage: LEVEL Script [STEP...]
// It sets the level, puts Script on a new object named after it, and for each STEP runs that many
// seconds (a number), fills a public array (field=N, before the first number) or sends that message to the
// script (a word), as its button would.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

if (args.Length < 2)
{
    Console.Error.WriteLine("usage: LEVEL Script [STEP...]   e.g. 0 MainMenu 5 playBTN 2");
    return 2;
}
Type script = typeof(GameManager).Assembly.GetType(args[1]);
if (script == null || !typeof(MonoBehaviour).IsAssignableFrom(script))
{
    Console.Error.WriteLine("no script named " + args[1]);
    return 2;
}
Engine.Reset(int.Parse(args[0]));
GameObject host = new GameObject(args[1]);
Component component = host.AddComponent(script);
// The scene's wiring: each public object field left empty gets the scene object of its name.
foreach (FieldInfo field in script.GetFields(BindingFlags.Public | BindingFlags.Instance))
{
    if (field.GetValue(component) != null) continue;
    if (field.FieldType == typeof(GameObject)) field.SetValue(component, GameObject.Find(field.Name));
    else if (typeof(Component).IsAssignableFrom(field.FieldType)) field.SetValue(component, GameObject.Find(field.Name).AddComponent(field.FieldType));
}
for (int i = 2; i < args.Length; i++)
{
    if (float.TryParse(args[i], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) Engine.Run(seconds);
    else if (args[i].Contains('='))
    {
        // The scene's arrays: field=N gives the public GameObject array field the objects field0 … field{N-1}.
        string[] pair = args[i].Split('=');
        GameObject[] objects = new GameObject[int.Parse(pair[1])];
        for (int k = 0; k < objects.Length; k++) objects[k] = GameObject.Find(pair[0] + k);
        script.GetField(pair[0]).SetValue(component, objects);
    }
    else host.SendMessage(args[i]);
}
Console.WriteLine("level now: " + Application.loadedLevel);
return 0;
