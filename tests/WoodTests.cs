/*
 * Drives the wood-working levels: the tool choice on level 2, outline filling on 3, assembly on 4,
 * the three sculptures on 5 to 7, and every back button. Land drags a piece and then sends the
 * scene's handler by name. Where the scene's detectors would do so, the tests raise the
 * GameManager counters and flags themselves. Results are read from GameManager flags, Drag
 * presence, playing sounds, positions and the loaded level.
 */
using System;
using UnityEngine;
using Xunit;

public class WoodTests
{
    static GameManager Gm => GameManager.Instance;

    /// <summary>
    /// Returns null when the object has no Drag, which the tests use as "not draggable".
    /// </summary>
    static Drag DragOn(string name) => GameObject.Find(name).GetComponent<Drag>();

    /// <summary>
    /// World position, compared to three decimals on x and y only.
    /// </summary>
    static void AssertAt(string name, float x, float y)
    {
        Vector3 p = GameObject.Find(name).transform.position;
        Assert.Equal(x, p.x, 3);
        Assert.Equal(y, p.y, 3);
    }

    /// <summary>
    /// The drop detectors are not in src/: the piece is dragged onto its target and the scene's
    /// handler is sent by name as the drop lands there.
    /// </summary>
    static void Land(MonoBehaviour scene, string piece, string handler)
    {
        // Every piece goes to the same point (0.3, 0.9). The handler name alone picks what the
        // scene does.
        Host.Drag(GameObject.Find(piece), 0.3f, 0.9f);
        scene.gameObject.SendMessage(handler);
    }

    [Fact]
    public void PickingTheRightToolSetsTest2AndLoadsLevel1()
    {
        Host.Start(2);
        Gm.test2 = true;
        ToolScene scene = Host.Script<ToolScene>();
        // By 2.9 s test2 is cleared and tool3 is not draggable yet. The next 0.2 s make it ready.
        Engine.Run(2.9f);
        Assert.False(Gm.test2);
        Assert.Null(DragOn("tool3"));
        Engine.Run(0.2f);
        Land(scene, "tool3", "tooleffect");
        Assert.True(Gm.test2);
        Assert.True(Host.Playing("welldone"));
        Engine.Run(1.9f);
        // Level 2 is still loaded 1.9 s after the drop, and level 1 loads by 2.1 s.
        Assert.Equal(2, Application.loadedLevel);
        Engine.Run(0.2f);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void FillingTheOutlinesPlacingTheBarsAndDrillingEndsWithNext()
    {
        Host.Start(3); // Storyscene1 with test2 loads 3
        ToolSelection s = Host.Script<ToolSelection>();
        Host.Button("next", s, "NextBTN");
        // test1 is set by 4.1 s, so the first outline is open.
        Engine.Run(4.1f);
        Assert.True(Gm.test1);
        // Each outline's drop detector also counts its pieces (woodcounter1-3); only the last one completes it.
        foreach (string p in new[] { "sh11", "sh12", "sh13" })
        {
            // The counter rises before each handler call. test1 stays set until the third piece,
            // sh13, finishes the outline.
            Gm.woodcounter1++;
            Land(s, p, "shadow1");
            Assert.Equal(p != "sh13", Gm.test1);
        }
        Assert.NotNull(DragOn("dragwood1"));
        Land(s, "dragwood1", "drageffect2");
        // drageffect2 sets test2 and shadow2 clears it again.
        Assert.True(Gm.test2);
        Land(s, "sh21", "shadow2");
        Assert.False(Gm.test2);

        Engine.Run(1.4f);
        Host.Drag(GameObject.Find("machine"), -0.05f, 1.1f);
        // The machine is dragged to the drill point and then sent machineeffect.
        s.gameObject.SendMessage("machineeffect");
        Engine.Run(2.5f);
        // dragwood2 is still locked 2.5 s later and ready after 3 more seconds. By then the
        // machine has moved off to (7.33, -0.45).
        Assert.Null(DragOn("dragwood2"));
        Engine.Run(3f);
        AssertAt("machine", 7.326243f, -0.4506477f);
        Assert.NotNull(DragOn("dragwood2"));

        Land(s, "dragwood2", "drageffect3");
        // The third outline uses woodcounter2 and test3; the fourth uses woodcounter3 and test4
        // and takes four pieces.
        Assert.True(Gm.test3);
        foreach (string p in new[] { "sh31", "sh32", "sh33" })
        {
            Gm.woodcounter2++;
            Land(s, p, "shadow3");
            Assert.Equal(p != "sh33", Gm.test3);
        }
        Land(s, "dragwood3", "drageffect4");
        foreach (string p in new[] { "sh41", "sh42", "sh43", "sh44" })
        {
            Gm.woodcounter3++;
            Land(s, p, "shadow4");
            Assert.Equal(p != "sh44", Gm.test4);
        }
        // Finishing the fourth outline leaves sh44 at half scale.
        Assert.Equal(new Vector3(0.5f, 0.5f, 0f), GameObject.Find("sh44").transform.localScale);
        Land(s, "dragwood4", "drageffect5");
        Engine.Run(1.2f);
        // 1.2 s after the last bar, next has moved to (2.35, 2.82).
        AssertAt("next", 2.352577f, 2.82204f);
        Host.Press("next");
        Engine.Frame();
        Assert.Equal(4, Application.loadedLevel);
    }

    /// <summary>
    /// Nine parts in placing order; treed is last and finishes the assembly.
    /// </summary>
    static readonly string[] Parts = { "legd1", "legd2", "chestd", "armd1", "armd2", "handd1", "handd2", "headd", "treed" };

    [Fact]
    public void TheNinthPartEndsTheAssemblyAndNextLoadsTheFollowingLevel()
    {
        Host.Start(4);
        MakingScene s = Host.Script<MakingScene>();
        Host.Button("next", s, "NextBTN");
        Engine.Frame();
        foreach (string part in Parts)
        {
            // The part's drop detector counts it in woodcounter1 and calls Complete.
            Gm.woodcounter1++;
            Land(s, part, "Complete");
            Assert.True(Host.Playing("nice"));
            // nice plays for every part, and welldone only for the ninth, treed.
            Assert.Equal(part == "treed", Host.Playing("welldone"));
        }
        Engine.Run(0.6f);
        // 0.6 s later next stands at (2.32, 2.86), and pressing it loads level 5.
        AssertAt("next", 2.32f, 2.86f);
        Host.Press("next");
        Engine.Frame();
        Assert.Equal(5, Application.loadedLevel);
    }

    [Fact]
    public void AssemblyCountsOnlyThePartsPlacedInThisScene()
    {
        Host.Start(4);
        // The counter starts at 3, so six placements bring it to 3 + 6 = 9. Without welldone, the
        // count is taken from the parts placed in this scene.
        Gm.woodcounter1 = 3;
        MakingScene s = Host.Script<MakingScene>();
        Engine.Frame();
        for (int i = 0; i < 6; i++)
        {
            Gm.woodcounter1++;
            Land(s, Parts[i], "Complete");
        }
        Assert.False(Host.Playing("welldone"));
    }

    [Fact]
    public void TheFirstSculptureTakesBrushThreeChopsChainsawAndWoodToolInOrder()
    {
        Host.Start(5);
        SculptureScene s = Host.Script<SculptureScene>();
        tk2dButton axebtn = Host.Button("axebtn", s, "axeBTN", enabled: false);
        tk2dButton chainsawbtn = Host.Button("chainsawbtn", s, "chainsawBTN", enabled: false);
        tk2dButton woodtoolbtn = Host.Button("woodtoolbtn", s, "woodtoolBTN", enabled: false);
        Host.Button("brushbtn", s, "brushBTN", enabled: false);
        Host.Button("next", s, "NextBTN");
        GameObject axe = GameObject.Find("axe");
        axe.AddComponent<CollisionScript2>();
        // The branches open one at a time: the scene starts branch2's and branch3's colliders off.
        GameObject.Find("branch2").GetComponent<BoxCollider2D>().enabled = false;
        GameObject.Find("branch3").GetComponent<BoxCollider2D>().enabled = false;
        // path1 is placed at (2, 0).
        Host.Path("path1", 2f, 0f);

        Engine.Run(3.1f);
        // The axe pressed before the brush leaves test1 unset.
        Host.Press("axebtn");
        Assert.False(Gm.test1);
        Host.Press("brushbtn");
        Engine.Run(0.6f);
        Land(s, "brush", "brusheffect2");
        // The brush lands at about 3.7 s. axebtn is still off 7.4 s later and on after 0.2 s more.
        Engine.Run(7.4f);
        Assert.False(axebtn.enabled);
        Engine.Run(0.2f);
        Assert.True(axebtn.enabled);

        Host.Press("axebtn");
        Assert.True(Gm.test1);
        Engine.Run(0.6f);
        for (int i = 1; i <= 3; i++)
        {
            // The axe swung through the branch: the trigger the physics would deliver.
            Host.Drag(axe, 0.5f, 0.5f);
            // Each chop touches the next branch, and from the second chop on the previous one,
            // before the current branch. The axe stays draggable through this.
            Host.Trigger(axe, GameObject.Find("branch" + (i + 1)));
            if (i > 1) Host.Trigger(axe, GameObject.Find("branch" + (i - 1)));
            Engine.Frame();
            Assert.NotNull(DragOn("axe"));
            Host.Trigger(axe, GameObject.Find("branch" + i));
            Engine.Run(2.9f);
            // test2 follows only the first chop, and the chainsaw button only the third.
            Assert.Equal(i == 1, Gm.test2);
            Assert.Equal(i == 3, chainsawbtn.enabled);
        }
        Assert.True(Gm.test3);

        Host.Press("chainsawbtn");
        Engine.Run(0.6f);
        // The chainsaw cuts the wood that holds collisionWood: ten contacts end the stage.
        GameObject wood = new GameObject("wood");
        wood.AddComponent<collisionWood>();
        Engine.Frame();
        GameObject chainsaw = GameObject.Find("chainsaw");
        // The woodtool button turns on only at the tenth contact, and then the chainsaw loses
        // Drag.
        for (int i = 1; i <= 10; i++)
        {
            Assert.NotNull(DragOn("chainsaw"));
            Host.Collide(wood, chainsaw);
            Engine.Run(1.1f);
            Assert.Equal(i == 10, woodtoolbtn.enabled);
        }
        Assert.Null(DragOn("chainsaw"));
        Host.Press("woodtoolbtn");
        Engine.Run(0.6f);
        Land(s, "woodtool", "woodtooleffect2");
        Engine.Run(2f);
        // 2 s after the wood tool, next stands at (2.32, 3.24), and pressing it loads level 6.
        AssertAt("next", 2.32f, 3.24f);
        Host.Press("next");
        Engine.Frame();
        Assert.Equal(6, Application.loadedLevel);
    }

    [Theory]
    [InlineData(6, typeof(SculptureScene2))]
    [InlineData(7, typeof(SculptureScene3))]
    public void TheSecondAndThirdSculpturesTakeFiveChopsThenTheWoodTool(int level, Type type)
    {
        Host.Start(level);
        // The scene type comes from the theory row, so one body covers both the second and third
        // sculptures.
        MonoBehaviour s = (MonoBehaviour)new GameObject(type.Name).AddComponent(type);
        Host.Button("axebtn", s, "axeBTN");
        tk2dButton woodtoolbtn = Host.Button("woodtoolbtn", s, "woodtoolBTN", enabled: false);
        Host.Button("next", s, "NextBTN");
        GameObject axe = GameObject.Find("axe");
        axe.AddComponent<collisionWood>();
        Engine.Frame();
        Host.Press("axebtn");
        Engine.Run(0.6f);
        for (int i = 1; i <= 5; i++)
        {
            // The axe hit the branch: the collision the physics would deliver.
            Host.Drag(axe, 0.5f, 0.5f);
            // Each of the five branch contacts plays axesound. Only the fifth turns the woodtool
            // button on, and it sets test1 to test5.
            Host.Collide(axe, GameObject.Find("branch" + i));
            Assert.True(Host.Playing("axesound"));
            Engine.Run(2.5f);
            Assert.Equal(i == 5, woodtoolbtn.enabled);
        }
        Assert.Null(axe.GetComponent<Drag>());
        Assert.True(Gm.test1 && Gm.test2 && Gm.test3 && Gm.test4 && Gm.test5);

        Host.Press("woodtoolbtn");
        Engine.Run(0.6f);
        // The stroke detector is not in src/: it marks both strokes done (test6, test7) as it sends woodtooleffect2.
        Gm.test6 = Gm.test7 = true;
        Land(s, "woodtool", "woodtooleffect2");
        Engine.Run(2f);
        AssertAt("next", 2.32f, 3.24f);
        Host.Press("next");
        Engine.Frame();
        // next loads the level right after the one the test started on.
        Assert.Equal(level + 1, Application.loadedLevel);
    }

    [Fact]
    public void TheSecondSculpturesWoodToolFinishesOnlyOnceBothStrokesAreDone()
    {
        Host.Start(6);
        SculptureScene2 s = Host.Script<SculptureScene2>();
        Host.Button("woodtoolbtn", s, "woodtoolBTN");
        Engine.Frame();
        Host.Press("woodtoolbtn");
        Engine.Run(0.6f);
        Gm.test6 = true;
        // With only test6 set, the wood tool stays draggable and no welldone plays.
        Land(s, "woodtool", "woodtooleffect2");
        Engine.Run(2f);
        Assert.NotNull(DragOn("woodtool"));
        Assert.False(Host.Playing("welldone"));
        Gm.test7 = true;
        // With test7 set as well, the same landing removes Drag and plays welldone.
        Land(s, "woodtool", "woodtooleffect2");
        Engine.Run(2f);
        Assert.Null(DragOn("woodtool"));
        Assert.True(Host.Playing("welldone"));
    }

    [Theory]
    [InlineData(4, typeof(MakingScene), 3)]
    [InlineData(5, typeof(SculptureScene), 1)]
    [InlineData(6, typeof(SculptureScene2), 5)]
    [InlineData(7, typeof(SculptureScene3), 6)]
    public void BackLoadsTheLevelBefore(int level, Type type, int back)
    {
        // back maps 4 to 3, 5 to 1, 6 to 5 and 7 to 6, per the theory rows.
        Host.Start(level);
        MonoBehaviour s = (MonoBehaviour)new GameObject(type.Name).AddComponent(type);
        Host.Button("back", s, "backBTN");
        Engine.Frame();
        Host.Press("back");
        Engine.Frame();
        Assert.Equal(back, Application.loadedLevel);
        // Only the first sculpture tells level 1 it came back from the carving.
        Assert.Equal(type == typeof(SculptureScene), Gm.test1);
    }
}
