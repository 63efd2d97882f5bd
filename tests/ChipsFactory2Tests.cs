/*
 * Runs the remaining factory scenes, the belt games, the coin game, the end screen, a truck
 * cutscene and the music holder through game time, presses, drags and trigger contacts. It then
 * asserts on visibility, sounds, texts, colliders and the loaded level. Scene scripts get their
 * inspector references from Wire. The belt tests build the tagged potatoes and packets the scenes
 * react to. Clones counts instantiated objects by reading Engine's private scene list by
 * reflection, matching names that end in (Clone). The waits between steps are windows in which a
 * timed change must land.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ChipsFactory2Tests
{
    /// <summary>The scene's wiring of the inspector fields: each empty object or component field gets an object of its name.</summary>
    static T Wire<T>(T script) where T : MonoBehaviour
    {
        // Only null public instance fields of T are filled. A GameObject field gets a new object
        // named after the field. A field of a Component type gets a new object of that name with
        // that component added. Fields of other types, and fields already set, are left as they
        // are.
        foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
            if (f.GetValue(script) == null && f.FieldType == typeof(GameObject)) f.SetValue(script, new GameObject(f.Name));
            else if (f.GetValue(script) == null && typeof(Component).IsAssignableFrom(f.FieldType)) f.SetValue(script, new GameObject(f.Name).AddComponent(f.FieldType));
        return script;
    }

    /// <summary>
    /// Exact compare on local x: the button counts as shown only at 3.52.
    /// </summary>
    static bool Shown(string name) => GameObject.Find(name).transform.localPosition.x == 3.52f;

    /// <summary>The live objects Instantiate made (the stand-in keeps its scene list internal).</summary>
    static int Clones(string name = "") => ((System.Collections.Generic.List<GameObject>)typeof(Engine)
        .GetField("scene", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Count(go => go.name.EndsWith(name + "(Clone)"));

    /// <summary>A scene object whose sprite starts hidden.</summary>
    static GameObject Hidden(string name)
    {
        // GameObject.Find must return the object, so the name has to exist in the scene already.
        // Only the renderer is turned off, so the object stays active and findable.
        GameObject go = GameObject.Find(name);
        go.GetComponent<MeshRenderer>().enabled = false;
        return go;
    }

    /// <summary>
    /// A bare object with a name and a tag and no components; the belt tests pick the kind of
    /// potato or packet by its tag.
    /// </summary>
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

        // A press at 3 s, before part1 is enabled, must not start the mixer sound.
        Engine.Run(3f);
        Host.Press("part1");
        Assert.DoesNotContain("mixersound", Host.Output);
        // By 5.3 s the part1 button is enabled and the tire is still.
        Engine.Run(2.3f);
        Assert.True(part.enabled);
        Assert.False(spin.enabled);
        Host.Press("part1");
        // Two seconds after the second press the tire turns at -100 degrees per second on z, and
        // its angle must change over the next second.
        Engine.Run(2f);
        Assert.True(spin.enabled);
        Assert.Equal(-100f, spin.rotateDegreesPerSecond.value.z);
        float turned = tire.localRotation.eulerAngles.z;
        Engine.Run(1f);
        Assert.NotEqual(turned, tire.localRotation.eulerAngles.z);
        // Nine seconds later the tire is still again with its rate back at 100, and next shows;
        // next loads level 5.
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
        // Sixteen scene potatoes, eight per path, start with their renderers off.
        p.potatoes1 = Enumerable.Range(0, 8).Select(i => Hidden("aloo1_" + i)).ToArray();
        p.potatoes2 = Enumerable.Range(0, 8).Select(i => Hidden("aloo2_" + i)).ToArray();
        // Path1 runs from (0, 0) to (2, 1), and path2 from (2, 1) on to (6, -2), so a potato that
        // finishes path2 ends at x 6.
        Host.Path("path1", 0f, 0f, 2f, 1f);
        Host.Path("path2", 2f, 1f, 6f, -2f);
        Host.Button("bag", p, "bagbtn", enabled: false);
        Host.Button("next", p, "next");

        // The bag button starts disabled, so the press at 1 s plays no potato sound; the press at
        // 2 s is the one that counts.
        Engine.Run(1f);
        Host.Press("bag");
        Assert.DoesNotContain("potatosound", Host.Output);
        Engine.Run(1f);
        Host.Press("bag");
        // After 25 s the first group is hidden again and every potato of the second group shows at
        // x 6.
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
        // The name ends in (Clone), so Clones() counts it like a spawned potato.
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
        // The first frame of the wired level 6 shows the Unity ad.
        Assert.Contains("ad: Unity ad shown", Host.Output);

        // A tap before the lever counts for nothing.
        BlackPotato().SendMessage("OnMouseDown");
        // The lever starts the round, read from the static Potato5.gamerunning, and turns the
        // lever button off.
        Host.Press("leverbtn");
        Assert.True(Potato5.gamerunning);
        Assert.False(Host.On("leverbtn"));
        // Fourteen taps leave 1 on the left counter, so it counts down from 15 by one per black
        // potato.
        GameObject[] potatoes = Enumerable.Range(0, 15).Select(i => BlackPotato()).ToArray();
        Engine.Run(1f);
        foreach (GameObject go in potatoes.Take(14)) go.SendMessage("OnMouseDown");
        Assert.Equal("1", GameObject.Find("left").GetComponent<tk2dTextMesh>().text);
        Assert.False(Shown("next"));
        // The fifteenth tap ends the round at once and shows next. Within one second all fifteen
        // potatoes are destroyed.
        potatoes[14].SendMessage("OnMouseDown");
        Assert.False(Potato5.gamerunning);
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
        // Two black escapes leave life at 1 with replay still off, so a round has three lives.
        Host.Trigger(exit, BlackPotato());
        Host.Trigger(exit, BlackPotato());
        Assert.Equal("1", GameObject.Find("life").GetComponent<tk2dTextMesh>().text);
        Assert.False(replay.enabled);
        // The third escape ends the round with life 0 and enables replay.
        Host.Trigger(exit, BlackPotato());
        Assert.Equal("0", GameObject.Find("life").GetComponent<tk2dTextMesh>().text);
        Assert.False(Potato5.gamerunning);
        Assert.True(replay.enabled);

        // Replay reloads level 6 and destroys the old controller, so p compares equal to null.
        Host.Press("replaybtn");
        Engine.Frame();
        Assert.Equal(6, Application.loadedLevel);
        Assert.True(p == null);
        // The reloaded scene brings a new controller: three lives again.
        p = Wire(Host.Script<Potato5>());
        // With a new belt end and a lever press for the new controller, one escape leaves 2.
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
        // Before the lever, one collision destroys the spawner and leaves a single clone.
        Host.Collide(spawner, p1collider);
        Engine.Frame();
        Assert.True(spawner == null);
        Assert.Equal(1, Clones());

        // SendMessage calls the controller's leverbtn without the button. While the machine runs,
        // one collision raises the clones from 1 to 3, two per collision.
        p.gameObject.SendMessage("leverbtn");
        spawner = new GameObject("spawner");
        spawner.AddComponent<MachinePotato1>();
        Host.Collide(spawner, p1collider);
        Assert.Equal(3, Clones());
    }

    [Fact]
    public void SaltThenPepperThenTheMachineCutsAndNextLoadsLevel9()
    {
        Host.Start(8);
        Potato6 p = Host.Script<Potato6>();
        Host.Button("machinebtn", p, "machinebtn", enabled: false);
        Host.Button("next", p, "next");
        GameObject salt = Tagged("saltspoon", "items"), pepper = Tagged("pepperspoon", "items");
        salt.transform.position = new Vector3(5f, 1f, 0f);
        pepper.transform.position = new Vector3(5f, -1f, 0f);
        // Both spoons start at x 5, and the target rect is centred at (-1, 0) with scale 2, where
        // the drags drop them.
        Host.At("rect", -1f, 0f).transform.localScale = new Vector3(2f, 2f, 1f);

        // After 11.5 s the pepper spoon still has no Drag, so pepper waits until the salt is in.
        Engine.Run(11.5f);
        Assert.Null(pepper.GetComponent<Drag>());
        Host.Drag(salt, -1f, 0f);
        // 3.5 s after the salt drop its layer is at zero width while the pepper layer is still
        // full.
        Engine.Run(3.5f);
        Assert.Equal(0f, GameObject.Find("saltlayer").transform.localScale.x);
        Assert.Equal(1f, GameObject.Find("pepperlayer").transform.localScale.x);
        Host.Drag(pepper, -1f, 0f);
        Engine.Run(3.5f);
        Assert.Equal(0f, GameObject.Find("pepperlayer").transform.localScale.x);
        // Within 8.2 s of the machine press the mixer is silent and next shows; next loads level
        // 9.
        Host.Press("machinebtn");
        Engine.Run(8.2f);
        Assert.False(Host.Playing("mixersound"));
        Assert.True(Shown("next"));
        Host.Press("next");
        Engine.Frame();
        Assert.Equal(9, Application.loadedLevel);
    }

    [Theory]
    [InlineData(8, 4f)]
    [InlineData(9, 0.6f)]
    public void SliceCatcherSpinsOffItemsAndRemovesThemByLevel(int level, float seconds)
    {
        Host.Start(level);
        GameObject catcher = new GameObject("slicecollider");
        catcher.AddComponent<Slicesm>();
        GameObject item = Tagged("slice", "items"), other = new GameObject("board");
        Host.Trigger(catcher, item);
        // Board has no tag and must survive. The tagged item loses its collider at once, and
        // funnysound2 plays.
        Host.Trigger(catcher, other);
        Assert.False(item.GetComponent<BoxCollider2D>().enabled);
        Assert.Contains("sound: funnysound2", Host.Output);
        Engine.Run(seconds - 0.05f);
        Assert.False(item == null);
        Engine.Run(0.1f);
        Assert.True(item == null);
        Assert.False(other == null);
    }

    [Fact]
    public void OilLighterTimerMachineAndVesselFryTheChipsAndNextLoadsLevel10()
    {
        Host.Start(9);
        Potato7 p = Wire(Host.Script<Potato7>());
        Host.Button("on", p, "pipebtn", enabled: false);
        Host.Button("on1", p, "machinebtn", enabled: false);
        Host.Button("vessel", p, "vesselbtn", enabled: false);
        Host.Button("next", p, "next");
        Host.At("lighterrect", -3f, -3f);
        GameObject bottle = Host.At("oilbottle", 5f, 0f), lighter = Host.At("lighter", 5f, 3f);
        // Chipslayer starts at alpha 0; Host.Alpha later expects it at 1.
        GameObject.Find("chipslayer").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

        Engine.Run(1f);
        // The bottle dropped at (0, 0) fills the oil layer to full width within 7.5 s. The lighter
        // then goes to its rect at (-3, -3).
        Host.Drag(bottle, 0f, 0f);
        Engine.Run(7.5f);
        Assert.Equal(1f, GameObject.Find("layeroil").transform.localScale.x);
        Host.Drag(lighter, -3f, -3f);
        Engine.Run(2f);
        Host.Press("on");
        // 22.5 s after the pipe button, the object named 5 is hidden, the oil layer is empty and
        // the chips are opaque.
        Engine.Run(22.5f);
        Assert.False(GameObject.Find("5").GetComponent<MeshRenderer>().enabled);
        Assert.Equal(0f, GameObject.Find("layeroil").transform.localScale.x);
        Assert.Equal(1f, Host.Alpha("chipslayer"));
        // The machine and then the vessel follow, 5.5 s and 6.5 s each; next loads level 10.
        Host.Press("on1");
        Engine.Run(5.5f);
        Assert.Equal(0f, GameObject.Find("layeroil2").transform.localScale.x);
        Host.Press("vessel");
        Engine.Run(6.5f);
        Assert.True(Shown("next"));
        Host.Press("next");
        Engine.Frame();
        Assert.Equal(10, Application.loadedLevel);
    }

    [Fact]
    public void AMissedOilDropSnapsBackAndTheBottleCanBeDraggedAgain()
    {
        Host.Start(9);
        Potato7 p = Wire(Host.Script<Potato7>());
        GameObject bottle = Host.At("oilbottle", 5f, 0f);
        Engine.Run(1f);
        Vector3 home = bottle.transform.position;
        // A drop at (3, 3) misses. The bottle is back at its start x at once, has sorting order 20
        // and keeps its Drag.
        Host.Drag(bottle, 3f, 3f);
        Assert.Equal(home.x, bottle.transform.position.x);
        Assert.Equal(20, bottle.GetComponent<tk2dSprite>().SortingOrder);
        Assert.NotNull(bottle.GetComponent<Drag>());
        Engine.Run(3f);
        Assert.DoesNotContain("oilsound", Host.Output);
        // The second drag, onto (0, 0), is accepted, and the oil sound plays within 2 s.
        Host.Drag(bottle, 0f, 0f);
        Engine.Run(2f);
        Assert.Contains("sound: oilsound", Host.Output);
    }

    [Fact]
    public void MachinePressedAtEachOfFivePacketStopsThenNextLoadsLevel1()
    {
        Host.Start(10);
        Potato8 p = Wire(Host.Script<Potato8>());
        tk2dButton machine = Host.Button("machinebtn", p, "machinebtn", enabled: false);
        Host.Button("next", p, "next");

        // The machine button is enabled by 4.5 s. Each of the five presses disables it, and it is
        // back within 6.5 s for the next stop.
        Engine.Run(4.5f);
        for (int stop = 1; stop <= 5; stop++)
        {
            Assert.True(machine.enabled);
            Assert.False(Shown("next"));
            Host.Press("machinebtn");
            Assert.False(machine.enabled);
            Engine.Run(6.5f);
        }
        // After the fifth stop the button stays off, the Packets strip is at x 15.87 and next
        // shows; next loads level 1.
        Assert.False(machine.enabled);
        Assert.Equal(15.87f, GameObject.Find("Packets").transform.localPosition.x, 3);
        Assert.True(Shown("next"));
        Host.Press("next");
        Engine.Frame();
        Assert.Equal(1, Application.loadedLevel);
    }

    /// <summary>A packet riding path1 through the sealing machine, whose trigger makes it tappable.</summary>
    static GameObject Packet(GameObject sealer, string color)
    {
        GameObject go = Tagged(color + "packet(Clone)", color + "packet");
        go.AddComponent<ChipsPacket>();
        // The sealer contact is what the sprite check in the red-packet test expects to give the
        // sealed sprite.
        Host.Trigger(sealer, go);
        return go;
    }

    static GameObject PacketLine(out Potato9 p)
    {
        Host.Start(11);
        p = Wire(Host.Script<Potato9>());
        // Level 11 with a straight path1 from (0, 0) to (8, 0). The lever is pressed and the
        // sealer returned so each test can seal its own packets.
        Host.Path("path1", 0f, 0f, 8f, 0f);
        Host.Button("leverbtn", p, "leverbtn");
        GameObject sealer = new GameObject("sealer");
        sealer.AddComponent<MachinePotato1>();
        Engine.Frame();
        Host.Press("leverbtn");
        Assert.True(Potato9.gamerunning);
        return sealer;
    }

    [Fact]
    public void FifteenTappedRedPacketsWinAndEachTappedPacketIsRemoved()
    {
        GameObject sealer = PacketLine(out Potato9 p);
        Host.Button("next", p, "next");
        GameObject orange = Packet(sealer, "orange");
        GameObject[] red = Enumerable.Range(0, 15).Select(i => Packet(sealer, "red")).ToArray();
        tk2dSprite sprite = red[0].GetComponent<tk2dSprite>();
        Assert.Equal(sprite.GetSpriteIdByName("sealed"), sprite.spriteId);
        Engine.Run(1f);

        // The orange tap counts for nothing, and fourteen red taps leave 1 on the left counter.
        orange.SendMessage("OnMouseDown");
        foreach (GameObject go in red.Take(14)) go.SendMessage("OnMouseDown");
        Assert.Equal("1", GameObject.Find("left").GetComponent<tk2dTextMesh>().text);
        Assert.False(Shown("next"));
        // The fifteenth red tap ends the round, turns off p2collider's collider and shows next.
        // Within 2 s every packet, the orange one too, is destroyed.
        red[14].SendMessage("OnMouseDown");
        Assert.False(Potato9.gamerunning);
        Assert.False(GameObject.Find("p2collider").GetComponent<BoxCollider2D>().enabled);
        Assert.True(Shown("next"));
        Engine.Run(2f);
        Assert.True(orange == null);
        Assert.All(red, go => Assert.True(go == null));
        Host.Press("next");
        Engine.Frame();
        Assert.Equal(12, Application.loadedLevel);
    }

    [Fact]
    public void ThreeEscapedRedPacketsLoseAndReplayReloadsTheLevel()
    {
        GameObject sealer = PacketLine(out Potato9 p);
        tk2dButton replay = Host.Button("replaybtn", p, "replaybtn", enabled: false);
        GameObject exit = new GameObject("exit");
        exit.AddComponent<ChipsPacket4>();

        // An orange escape is free, and two red ones leave life at 1 with replay still off.
        Host.Trigger(exit, Packet(sealer, "orange"));
        Host.Trigger(exit, Packet(sealer, "red"));
        Host.Trigger(exit, Packet(sealer, "red"));
        Assert.Equal("1", GameObject.Find("life").GetComponent<tk2dTextMesh>().text);
        Assert.False(replay.enabled);
        // The third red escape is destroyed within a frame, stops the round and enables replay,
        // which reloads level 11 and destroys the controller.
        GameObject last = Packet(sealer, "red");
        Host.Trigger(exit, last);
        Engine.Frame();
        Assert.True(last == null);
        Assert.False(Potato9.gamerunning);
        Assert.True(replay.enabled);
        Host.Press("replaybtn");
        Engine.Frame();
        Assert.Equal(11, Application.loadedLevel);
        Assert.True(p == null);
    }

    [Fact]
    public void ARedPacketBringsAnOrangeOneAndAnOrangeOneBringsEitherColour()
    {
        Host.Start(11);
        GameObject spawner = new GameObject("spawner");
        spawner.AddComponent<ChipsPacket3>();
        // One red packet brings one orange clone. Each of the twenty orange contacts adds one
        // packet, 21 in all. A red count between 2 and 19 leaves orange at 21 minus that, so each
        // colour appears at least twice.
        Host.Trigger(spawner, Tagged("redpacket", "redpacket"));
        Assert.Equal(1, Clones("orangepacket"));
        for (int i = 0; i < 20; i++) Host.Trigger(spawner, Tagged("orangepacket", "orangepacket"));
        Assert.Equal(21, Clones("packet"));
        Assert.InRange(Clones("redpacket"), 2, 19);
    }

    [Fact]
    public void CoinsCountAsGoldPerCatchAndTheEndOfTimeLoadsLevel6()
    {
        Host.Start(7);
        // Gold starts at 40. One second in, it is reset to 0 and two coins have been spawned.
        PlayerPrefs.SetInt("gold", 40);
        Hidden("aloo"); Hidden("aloo2"); Hidden("aloo3");
        Minigame m = Wire(Host.Script<Minigame>());
        Engine.Run(1f);
        Assert.Equal(0, PlayerPrefs.GetInt("gold"));
        Assert.Equal(2, Clones("coin"));

        // Eight catches, one every 0.5 s: aloo2 shows from the sixth, aloo3 from the seventh and
        // aloo from the eighth.
        for (int i = 1; i <= 8; i++)
        {
            Engine.Run(0.5f);
            Host.Trigger(m.gameObject, GameObject.Find("coin(Clone)"));
            Engine.Frame();
            Assert.Equal(i >= 6, GameObject.Find("aloo2").GetComponent<MeshRenderer>().enabled);
            Assert.Equal(i >= 7, GameObject.Find("aloo3").GetComponent<MeshRenderer>().enabled);
            Assert.Equal(i >= 8, GameObject.Find("aloo").GetComponent<MeshRenderer>().enabled);
        }
        Assert.Equal("0 : 59", m.TimeRemaining.text); // 59.9 s left
        // Gold is one per caught coin: 8 catches give 8 gold, and the gold text matches.
        Assert.Equal(8, PlayerPrefs.GetInt("gold"));
        Assert.Equal("8", GameObject.Find("gold").GetComponent<tk2dTextMesh>().text);
        // After 58 s more the level is still 7. Two seconds later the timer reads 0 : 00 and level
        // 6 has loaded.
        Engine.Run(58f);
        Assert.Equal(7, Application.loadedLevel);
        Engine.Run(2f);
        Assert.Equal("0 : 00", m.TimeRemaining.text);
        Assert.Equal(6, Application.loadedLevel);
    }

    /// <summary>
    /// Home loads level 0 and leaves test1 false; replay loads level 2 and sets test1.
    /// </summary>
    [Theory]
    [InlineData("home", 0, false)]
    [InlineData("replay", 2, true)]
    public void EndScreenButtonsWorkOnceTheyHaveLanded(string button, int level, bool test1)
    {
        Host.Start(12);
        FinalScene f = Host.Script<FinalScene>();
        Host.Button("home", f, "home", enabled: false);
        Host.Button("replay", f, "replay", enabled: false);
        Engine.Run(3f);
        Assert.Contains("ad: Chartboost shown", Host.Output);
        // A press at 3 s, while both buttons are still disabled, keeps level 12; the Chartboost ad
        // has already shown.
        Host.Press(button);
        Engine.Frame();
        Assert.Equal(12, Application.loadedLevel);
        // Five seconds later the player's tire has stopped, and the same press now loads the
        // level.
        Engine.Run(5f);
        Assert.False(GameObject.Find("playertire2").GetComponent<AutoMoveAndRotate>().enabled);
        Host.Press(button);
        Engine.Frame();
        Assert.Equal(level, Application.loadedLevel);
        Assert.Equal(test1, GameManager.Instance.test1);
    }

    [Fact]
    public void EndScreenRateOpensTheStorePage()
    {
        Host.Start(12);
        FinalScene f = Host.Script<FinalScene>();
        Host.Button("rate", f, "ratebtnaction");
        Engine.Frame();
        Host.Press("rate");
        Assert.Contains("url opened: https://play.google.com/store/apps/details?id=com.daltalix.potato.chips.factory", Host.Output);
    }

    [Fact]
    public void TruckCutsceneStopsTheTruckAndLoadsTheNextLevel()
    {
        Host.Start(3);
        Wire(Host.Script<Story1>());
        // At 15.3 s mainbg has zero width and the player has stopped at x 1.06 with the trailer
        // tyre still and the brake sound played. Level 3 is still loaded and turns to 4 within 1.3
        // s more.
        Engine.Run(15.3f);
        Assert.Equal(0f, GameObject.Find("mainbg").transform.localScale.x);
        Assert.Equal(1.06f, GameObject.Find("player").transform.position.x, 3);
        Assert.False(GameObject.Find("trailtyre2").GetComponent<AutoMoveAndRotate>().enabled);
        Assert.Contains("sound: brakesound", Host.Output);
        Assert.Equal(3, Application.loadedLevel);
        Engine.Run(1.3f);
        Assert.Equal(4, Application.loadedLevel);
    }

    [Fact]
    public void MusicHolderKeepsTheFirstCopyAcrossLevelsAndDropsALaterOne()
    {
        Host.Start(0);
        BgSoundController first = Host.Script<BgSoundController>("bgsound");
        // The holder from level 0 survives the load of level 2. A second holder made there is gone
        // after a frame, and Instance still points at the first.
        Application.LoadLevel(2);
        Engine.Frame();
        Assert.Equal(2, Application.loadedLevel);
        Assert.False(first == null);
        BgSoundController second = Host.Script<BgSoundController>("bgsound");
        Engine.Frame();
        Assert.True(second == null);
        Assert.False(first == null);
        Assert.Same(first, BgSoundController.Instance);
    }
}
