using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ChipsFactory2Tests
{
    /// <summary>The scene's wiring of the inspector fields: each empty object or component field gets an object of its name.</summary>
    static T Wire<T>(T script) where T : MonoBehaviour
    {
        foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
            if (f.GetValue(script) == null && f.FieldType == typeof(GameObject)) f.SetValue(script, new GameObject(f.Name));
            else if (f.GetValue(script) == null && typeof(Component).IsAssignableFrom(f.FieldType)) f.SetValue(script, new GameObject(f.Name).AddComponent(f.FieldType));
        return script;
    }

    static bool Shown(string name) => GameObject.Find(name).transform.localPosition.x == 3.52f;

    static void Path(string name, params float[] xy)
    {
        iTweenPath path = new GameObject(name).AddComponent<iTweenPath>();
        path.pathName = name;
        for (int i = 0; i < xy.Length; i += 2) path.nodes.Add(new Vector3(xy[i], xy[i + 1], 0f));
    }

    /// <summary>The live objects Instantiate made (the stand-in keeps its scene list internal).</summary>
    static int Clones() => ((System.Collections.Generic.List<GameObject>)typeof(Engine)
        .GetField("scene", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Count(go => go.name.EndsWith("(Clone)"));

    static GameObject Tagged(string name, string tag) => new GameObject(name) { tag = tag };

    [Fact]
    public void TruckUnloadsAtTheFactoryAndNextLoadsLevel5()
    {
        Host.Start(4);
        Potato12 p = Host.Script<Potato12>();
        tk2dButton part = Host.Button("part1", p, "machinePart1btn", enabled: false);
        Host.Button("next", p, "next");
        Transform tire = GameObject.Find("tire1").transform;
        AutoMoveAndRotate spin = tire.GetComponent<AutoMoveAndRotate>();

        Engine.Run(3f);
        Host.Press("part1");
        Assert.DoesNotContain("mixersound", Host.Output);
        Engine.Run(2.3f);
        Assert.True(part.enabled);
        Assert.False(spin.enabled);
        Host.Press("part1");
        Engine.Run(2f);
        Assert.True(spin.enabled);
        Assert.Equal(-100f, spin.rotateDegreesPerSecond.value.z);
        float turned = tire.localRotation.eulerAngles.z;
        Engine.Run(1f);
        Assert.NotEqual(turned, tire.localRotation.eulerAngles.z);
        Engine.Run(9f);
        Assert.False(spin.enabled);
        Assert.Equal(100f, spin.rotateDegreesPerSecond.value.z);
        Assert.True(Shown("next"));
        Host.Press("next");
        Engine.Frame();
        Assert.Equal(5, Application.loadedLevel);
    }

    [Fact]
    public void BagTipsThePotatoesAlongBothPathsAndNextLoadsTheFollowingLevel()
    {
        Host.Start(5);
        Potato4 p = Host.Script<Potato4>();
        p.potatoes1 = Enumerable.Range(0, 8).Select(i => new GameObject("aloo1_" + i)).ToArray();
        p.potatoes2 = Enumerable.Range(0, 8).Select(i => new GameObject("aloo2_" + i)).ToArray();
        Path("path1", 0f, 0f, 2f, 1f);
        Path("path2", 2f, 1f, 6f, -2f);
        Host.Button("bag", p, "bagbtn", enabled: false);
        Host.Button("next", p, "next");

        Engine.Run(1f);
        Host.Press("bag");
        Assert.DoesNotContain("potatosound", Host.Output);
        Engine.Run(1f);
        Host.Press("bag");
        Engine.Run(25f);
        Assert.Contains("sound: potatosound", Host.Output);
        Assert.All(p.potatoes1, go => Assert.False(go.GetComponent<MeshRenderer>().enabled));
        Assert.All(p.potatoes2, go => Assert.True(go.GetComponent<MeshRenderer>().enabled));
        Assert.All(p.potatoes2, go => Assert.Equal(6f, go.transform.position.x, 3));
        Assert.True(Shown("next"));
        Host.Press("next");
        Engine.Frame();
        Assert.Equal(6, Application.loadedLevel);
    }

    /// <summary>A black potato on the belt, as the machine's prefabs carry it (prefabs are not shipped).</summary>
    static GameObject BlackPotato()
    {
        GameObject go = Tagged("potato2(Clone)", "potato2");
        go.AddComponent<MachinePotato2>();
        go.AddComponent<MachineBlackPotato>();
        return go;
    }

    [Fact]
    public void FifteenTappedBlackPotatoesWinAndNextLoadsTheFollowingLevel()
    {
        Host.Start(6);
        Potato5 p = Wire(Host.Script<Potato5>());
        Host.Button("leverbtn", p, "leverbtn");
        Host.Button("next", p, "next");
        Engine.Frame();
        Assert.Contains("ad: Unity ad shown", Host.Output);

        GameObject early = BlackPotato();
        early.SendMessage("OnMouseDown");
        Host.Press("leverbtn");
        Assert.True(Potato5.gamestop);
        Assert.False(GameObject.Find("leverbtn").GetComponent<tk2dButton>().enabled);
        GameObject[] potatoes = Enumerable.Range(0, 15).Select(i => BlackPotato()).ToArray();
        Engine.Run(1f);
        foreach (GameObject go in potatoes.Take(14)) go.SendMessage("OnMouseDown");
        Assert.Equal("1", GameObject.Find("left").GetComponent<tk2dTextMesh>().text);
        Assert.False(Shown("next"));
        potatoes[14].SendMessage("OnMouseDown");
        Assert.False(Potato5.gamestop);
        Assert.True(Shown("next"));
        Engine.Run(1f);
        Assert.All(potatoes, go => Assert.True(go == null));
        Host.Press("next");
        Engine.Frame();
        Assert.Equal(7, Application.loadedLevel);
    }

    [Fact]
    public void ThreeEscapedBlackPotatoesLoseAndReplayRestartsTheLevel()
    {
        Host.Start(6);
        Potato5 p = Wire(Host.Script<Potato5>());
        Host.Button("leverbtn", p, "leverbtn");
        tk2dButton replay = Host.Button("replaybtn", p, "replaybtn", enabled: false);
        GameObject exit = new GameObject("belt end");
        exit.AddComponent<MachinePotato1>();
        Engine.Frame();
        Host.Press("leverbtn");

        // A plain potato passing the belt's end costs nothing.
        Host.Trigger(exit, Tagged("potato1(Clone)", "potato1"));
        Host.Trigger(exit, BlackPotato());
        Host.Trigger(exit, BlackPotato());
        Assert.Equal("1", GameObject.Find("life").GetComponent<tk2dTextMesh>().text);
        Assert.False(replay.enabled);
        Host.Trigger(exit, BlackPotato());
        Assert.Equal("0", GameObject.Find("life").GetComponent<tk2dTextMesh>().text);
        Assert.False(Potato5.gamestop);
        Assert.True(replay.enabled);
        Assert.True(GameObject.Find("replaybtn").GetComponent<MeshRenderer>().enabled);

        Host.Press("replaybtn");
        Engine.Frame();
        Assert.Equal(6, Application.loadedLevel);
        Assert.True(p == null);
        // The reloaded scene brings a new controller: three lives again.
        p = Wire(Host.Script<Potato5>());
        exit = new GameObject("belt end");
        exit.AddComponent<MachinePotato1>();
        Host.Button("leverbtn", p, "leverbtn");
        Engine.Frame();
        Host.Press("leverbtn");
        Host.Trigger(exit, BlackPotato());
        Assert.Equal("2", GameObject.Find("life").GetComponent<tk2dTextMesh>().text);
    }

    [Fact]
    public void SpawnerAddsASecondPotatoOnlyWhileTheMachineRuns()
    {
        Host.Start(6);
        Potato5 p = Wire(Host.Script<Potato5>());
        GameObject p1collider = new GameObject("p1collider");
        Engine.Frame();
        GameObject spawner = new GameObject("spawner");
        spawner.AddComponent<MachinePotato1>();
        Host.Collide(spawner, p1collider);
        Engine.Frame();
        Assert.True(spawner == null);
        Assert.Equal(1, Clones());

        p.gameObject.SendMessage("leverbtn");
        spawner = new GameObject("spawner");
        spawner.AddComponent<MachinePotato1>();
        Host.Collide(spawner, p1collider);
        Assert.Equal(3, Clones());
    }
}
