/*
 * Drives the chips factory's first scenes with game time, drags, trigger contacts and button
 * presses, then checks which objects show, which colliders and drags remain, what plays and which
 * level loads. Each test starts a level with Host.Start and builds the objects its scene script
 * reads. It then alternates player actions with Engine.Run or Engine.Frame and asserts the state
 * after each step. Visibility is judged by GameObject.Find returning the very object. The next
 * button counts as shown once it sits at local x 3.52.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The chips factory's first half: picker (2), truck (3), hopper (5), boxes (12), loading screen (1).</summary>
public class ChipsFactory1Tests
{
    /// <summary>A draggable-scene item: tagged "items", with its collider.</summary>
    static GameObject Item(string name)
    {
        GameObject go = new GameObject(name) { tag = "items" };
        go.AddComponent<BoxCollider2D>();
        return go;
    }

    /// <summary>
    /// Makes count inactive objects named name plus index, e.g. Hidden("basket", 7) gives basket0
    /// to basket6, so a test can count how many the scene turns on.
    /// </summary>
    static GameObject[] Hidden(string name, int count) => Enumerable.Range(0, count).Select(i =>
    {
        GameObject go = new GameObject(name + i);
        go.SetActive(false);
        return go;
    }).ToArray();

    /// <summary>Find sees only active objects.</summary>
    static bool Shown(GameObject go) => GameObject.Find(go.name) == go;

    /// <summary>
    /// Reads the enabled flag of the object's BoxCollider2D, which the tests use to see whether a
    /// drop or pick on it is still possible.
    /// </summary>
    static bool Enabled(GameObject go) => go.GetComponent<BoxCollider2D>().enabled;

    /// <summary>
    /// Exact float compare: the next button reads as shown only at local x 3.52, so any other x,
    /// including one partway along a slide, reads as hidden.
    /// </summary>
    static bool NextShown() => GameObject.Find("next").transform.localPosition.x == 3.52f;

    /// <summary>
    /// Gives one frame between the press and the callers' check of Application.loadedLevel, the
    /// order every test here keeps.
    /// </summary>
    static void PressAndLoad(string button)
    {
        Host.Press(button);
        Engine.Frame();
    }

    [Fact]
    public void PickerGathersSevenPotatoesOneByOneThenNextLoadsTheLoadingScreen()
    {
        Host.Start(2);
        // Level 2 with adCount at 2; after 1.7 s of play the picker scene is expected to have
        // reset it to 0.
        GameManager.Instance.adCount = 2;
        Potato1 scene = Host.Script<Potato1>();
        scene.potatos = Hidden("basket", 7);
        scene.pickerpotato = Item("pickerpotato");
        scene.pickerpotato.SetActive(false);
        GameObject picker = new GameObject("picker");
        GameObject cold = new GameObject("cold");
        cold.AddComponent<PotatoCollision>();
        GameObject front = new GameObject("frontlayer");
        front.AddComponent<PotatoCollision2>();
        Host.Button("next", scene, "next");

        Engine.Run(1.7f);
        Assert.Equal(0, GameManager.Instance.adCount);
        // Seven rounds, one per basket slot: drag the picker to a field potato, then toward the
        // basket, and 1.5 s later exactly i + 1 basket potatoes show, e.g. the third round (i = 2)
        // expects three.
        for (int i = 0; i < 7; i++)
        {
            // The picker keeps its Drag and the cold collider stays on until the seventh potato is
            // in.
            Assert.True(picker.GetComponent<Drag>() != null);
            Assert.True(Enabled(cold));
            Host.Drag(picker, 0f, 0f);
            // The picker reaches a potato in the field (the scene's trigger on "cold").
            Host.Trigger(cold, Item("field" + i));
            // Touching a field potato shows the carried potato and sets GameManager's test1 flag.
            Assert.True(Shown(scene.pickerpotato) && GameManager.Instance.test1);
            Host.Drag(picker, -2f, -1f);
            // The carried potato reaches the basket (the trigger on "frontlayer").
            Host.Trigger(front, scene.pickerpotato);
            Engine.Run(1.5f);
            Assert.Equal(i + 1, scene.potatos.Count(Shown));
            Assert.False(Shown(scene.pickerpotato));
        }
        // After the seventh potato the field collider is off and the Drag is gone, so no eighth
        // pick can start; next is not shown at once but is within 0.7 s, with the yee sound
        // playing.
        Assert.False(Enabled(cold));
        Assert.True(picker.GetComponent<Drag>() == null);
        Assert.False(NextShown());
        Engine.Run(0.7f);
        Assert.True(NextShown());
        Assert.True(Host.Playing("yee"));
        PressAndLoad("next");
        // Next on the picker scene loads level 1.
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void PickerSceneBackReturnsToTheMenu()
    {
        Host.Start(2);
        Potato1 scene = Host.Script<Potato1>();
        Host.Button("back", scene, "back");
        PressAndLoad("back");
        // Back from the picker scene loads level 0.
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void SixSacksLoadTheTruckAndOnlyTheSixthShowsNext()
    {
        Host.Start(3);
        Potato2 scene = Host.Script<Potato2>();
        scene.sack = Hidden("loaded", 6);
        GameObject truck = new GameObject("truck");
        truck.AddComponent<PotatoCollision>();
        Host.Button("next", scene, "next");
        Engine.Frame();

        // Each sack is dragged to (3, 0) and touches the truck. One frame later it is destroyed
        // and i + 1 loaded slots show. Next shows only after the sixth, i = 5.
        for (int i = 0; i < 6; i++)
        {
            Assert.False(NextShown());
            GameObject sack = Item("sack" + i);
            sack.AddComponent<Drag>();
            Host.Drag(sack, 3f, 0f);
            // The sack reaches the truck (the scene's trigger).
            Host.Trigger(truck, sack);
            Engine.Frame();
            // Unity's overloaded == is true for a destroyed object, so this checks that the sack
            // was destroyed, not that the variable was cleared.
            Assert.True(sack == null);
            Assert.Equal(i + 1, scene.sack.Count(Shown));
        }
        Assert.True(NextShown());
        PressAndLoad("next");
        // Next on the truck scene loads level 4.
        Assert.Equal(4, Application.loadedLevel);
    }

    [Fact]
    public void SixSacksFeedTheHopperOneAtATimeThenTheMachineRuns()
    {
        Host.Start(5);
        Potato3 scene = Host.Script<Potato3>();
        scene.machinesack = Item("machinesack");
        scene.machinesack.SetActive(false);
        scene.sacks = Hidden("hopper", 6);
        scene.sacks2 = Enumerable.Range(0, 6).Select(i => Item("sack" + i)).ToArray();
        // All six sacks start with colliders off. At round i, i + 1 of them are enabled, so the
        // scene turns on one more sack each round, starting with the first.
        foreach (GameObject sack in scene.sacks2)
        {
            sack.AddComponent<Drag>();
            sack.GetComponent<BoxCollider2D>().enabled = false;
        }
        GameObject part3 = new GameObject("part3");
        part3.AddComponent<PotatoCollision>();
        GameObject layer = new GameObject("sacklayer");
        layer.AddComponent<PotatoCollision2>();
        AudioSource mixer = GameObject.Find("mixersound").GetComponent<AudioSource>();
        Host.Button("next", scene, "next");
        Engine.Frame();

        for (int i = 0; i < 6; i++)
        {
            GameObject sack = scene.sacks2[i];
            Assert.Equal(i + 1, scene.sacks2.Count(Enabled));
            // The offered sack carries a ScaleBtnEffect, and the hopper collider is on.
            Assert.True(sack.GetComponent<ScaleBtnEffect>() != null && Enabled(part3));
            Host.Drag(sack, 0f, 2f);
            // The sack reaches the hopper (the trigger on "part3"), then the sack on the machine
            // drops in (the trigger on "sacklayer").
            Host.Trigger(part3, sack);
            // After the hopper contact the sack itself is hidden and the machine's sack shows. The
            // sacklayer collider is then on for the second contact.
            Assert.True(Shown(scene.machinesack) && !Shown(sack) && Enabled(layer));
            Host.Trigger(layer, scene.machinesack);
            Assert.Equal(i + 1, scene.sacks.Count(Shown));
            // The mixer sound plays only after the sixth sack, i = 5.
            Assert.Equal(i == 5, mixer.isPlaying);
        }
        Assert.False(Enabled(part3));
        // Next appears between 3.9 s and 4.1 s after the last sack, the same window in which the
        // mixer stops. Next then loads level 6.
        Engine.Run(3.9f);
        Assert.False(NextShown());
        Engine.Run(0.2f);
        Assert.False(mixer.isPlaying);
        Assert.True(NextShown());
        PressAndLoad("next");
        Assert.Equal(6, Application.loadedLevel);
    }

    [Fact]
    public void EightPacketsFillTwoBoxesFourEachThenNextShows()
    {
        Host.Start(12);
        Potato10 scene = Host.Script<Potato10>();
        scene.packets2 = Hidden("boxed", 8);
        // Box1 starts at x 4.242593, and box2 waits off to the right at 12.
        GameObject box1 = Host.At("box1", 4.242593f, -1.86f), box2 = Host.At("box2", 12f, -1.86f);
        GameObject box = new GameObject("box");
        box.AddComponent<PotatoCollision>();
        Host.Button("next", scene, "next");
        Engine.Frame();

        for (int i = 0; i < 8; i++)
        {
            GameObject packet = Item("packet" + i);
            packet.AddComponent<Drag>();
            Host.Drag(packet, 4f, 1f);
            // The packet reaches the box (the scene's trigger).
            Host.Trigger(box, packet);
            // Each packet shows its own slot within 0.8 s and is destroyed by 4.2 s.
            Engine.Run(0.8f);
            Assert.Equal(i + 1, scene.packets2.Count(Shown));
            Assert.True(Shown(scene.packets2[i]));
            Engine.Run(3.4f);
            Assert.True(packet == null);
            // For i 0 to 2, box1 stays and box2 waits at 12. From i = 3, box1 has left to -8.21
            // and box2 sits at 4.242593. At i = 7, box2 also leaves to -8.21 and next shows, so
            // each box takes four packets. The last argument is decimal places.
            Assert.Equal(i < 3 ? 4.242593f : -8.21f, box1.transform.localPosition.x, 3);
            Assert.Equal(i < 3 ? 12f : i < 7 ? 4.242593f : -8.21f, box2.transform.localPosition.x, 3);
            Assert.Equal(i == 7, NextShown());
        }
        Assert.True(Host.Playing("yee"));
        PressAndLoad("next");
        // Next on the boxes scene loads level 13.
        Assert.Equal(13, Application.loadedLevel);
    }

    /// <summary>
    /// The adCount before loading picks the stage: 0 gives 3, 1 gives 11, 2 gives 14 and 3 gives 1.
    /// Each run raises adCount by one.
    /// </summary>
    [Theory]
    [InlineData(0, 3)]
    [InlineData(1, 11)]
    [InlineData(2, 14)]
    [InlineData(3, 1)]
    public void LoadingShowsTheAdAnimatesTheDotsAndLoadsTheStageForItsCount(int count, int level)
    {
        Host.Start(1);
        GameManager.Instance.adCount = count;
        GameObject[] dots = Enumerable.Range(1, 3).Select(i => new GameObject("dot" + i)).ToArray();
        foreach (GameObject dot in dots) dot.transform.localScale = Vector3.zero;
        Host.Script<Loading>();

        // At 1.9 s the first two dots are full size and the third is still zero; by 2.7 s all
        // three are zero again.
        Engine.Run(1.9f);
        Assert.Equal(new[] { 1f, 1f, 0f }, dots.Select(d => d.transform.localScale.x));
        Engine.Run(0.8f);
        Assert.Equal(new[] { 0f, 0f, 0f }, dots.Select(d => d.transform.localScale.x));
        // At 7.9 s the level is still 1. In the next 0.2 s the interstitial is shown and the stage
        // for the count loads.
        Engine.Run(5.2f);
        Assert.Equal(1, Application.loadedLevel);
        Engine.Run(0.2f);
        Assert.Contains("ad: AdMob interstitial shown", Host.Output);
        Assert.Equal(count + 1, GameManager.Instance.adCount);
        Assert.Equal(level, Application.loadedLevel);
    }
}
