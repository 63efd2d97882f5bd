/*
 * Covers the story and mini-game levels: the napkin wipe, the talking scene, truck and road drives
 * chosen by GameManager flags, wood collecting and tapping, the room choice, and the car race.
 * Tests judge results by alpha, loaded level, the "sound:" lines in Host.Output, Drag presence and
 * GameManager flags. NapkinScene, WoodTapScene, RoomChoice and CarRace hold the setup shared by
 * several tests. Each one calls Host.Start first, so every test begins from its own level.
 */
using UnityEngine;
using Xunit;

public class StoryTests
{
    // StoryScn, level 1: the story scrolls 60 s, the frame and napkin slide in, then the napkin is draggable.
    static StoryScn NapkinScene()
    {
        Host.Start(1);
        StoryScn story = Host.Script<StoryScn>("StoryScene");
        Host.Button("next", story, "next", enabled: false);
        Host.At("rect", 0f, 0f);
        // 62 s covers the 60 s scroll plus time for the frame and napkin to slide in.
        Engine.Run(62f);
        return story;
    }

    [Fact]
    public void WipingTheTearsEndsTheTaskAndNextLoadsTheNextLevel()
    {
        NapkinScene();
        GameObject napkin = GameObject.Find("napkin");
        Assert.NotNull(napkin.GetComponent<Drag>());
        // drop1 is started here so the test can see the finished wipe stop it.
        GameObject.Find("drop1").GetComponent<ParticleSystem>().Play();

        // 320 frames over the rect at the origin clear both tears.
        Host.Drag(napkin, 0f, 0f, frames: 320);
        Assert.Equal(0f, Host.Alpha("tear1"));
        Assert.Equal(0f, Host.Alpha("tear2"));
        Assert.False(GameObject.Find("drop1").GetComponent<ParticleSystem>().isPlaying);
        Assert.Null(napkin.GetComponent<Drag>());

        Engine.Run(1f);
        // After one second the napkin has moved out to x = 6.89.
        Assert.Equal(6.89f, napkin.transform.position.x, 3);
        Assert.Contains("sound: yee", Host.Output);
        Assert.Equal(1f, Host.Alpha("next"));
        Host.Press("next");
        Engine.Run(0.1f);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void TearsFadeOnlyOverTheRectAndAnEarlyReleaseSnapsTheNapkinBack()
    {
        NapkinScene();
        GameObject napkin = GameObject.Find("napkin");

        // Dragging at (5, 5), away from the rect, leaves tear1 at full alpha.
        Host.Drag(napkin, 5f, 5f, frames: 50);
        Assert.Equal(1f, Host.Alpha("tear1"));

        Host.Drag(napkin, 0f, 0f, frames: 100);
        // 100 frames over the rect leave tear1 at 0.7, short of the 320-frame wipe that clears it.
        Assert.Equal(0.7f, Host.Alpha("tear1"), 2);
        // A release before the wipe ends returns the napkin to x = 3.67, and it stays draggable.
        Assert.Equal(3.67f, napkin.transform.position.x, 3);
        Assert.NotNull(napkin.GetComponent<Drag>());
        // next is pressed before the task ends, and level 1 stays loaded.
        Host.Press("next");
        Engine.Run(1f);
        Assert.Equal(1, Application.loadedLevel);
        Assert.DoesNotContain("sound: yee", Host.Output);
    }

    [Fact]
    public void TheTalkingSceneSwapsTheNumberAndLoadsTheNextLevel()
    {
        Host.Start(2);
        // number2 starts transparent so the swap to opaque can be checked.
        GameObject.Find("number2").GetComponent<tk2dTextMesh>().color = new Color(1f, 1f, 1f, 0f);
        Host.Script<StoryScn2>();
        Engine.Run(2f);
        // The mouth animates at 2 s and has stopped by 18 s.
        Assert.True(GameObject.Find("mouth").GetComponent<tk2dSpriteAnimator>().Playing);
        Engine.Run(16f);
        Assert.False(GameObject.Find("mouth").GetComponent<tk2dSpriteAnimator>().Playing);
        Assert.Contains("sound: manvoice", Host.Output);
        Assert.Contains("sound: coinsound", Host.Output);
        Assert.Equal(1f, GameObject.Find("number2").GetComponent<tk2dTextMesh>().color.a);
        Assert.Equal(0f, GameObject.Find("number1").GetComponent<tk2dTextMesh>().color.a);
        // Level 2 is still loaded at 18 s, and level 3 follows within another 0.5 s.
        Assert.Equal(2, Application.loadedLevel);
        Engine.Run(0.5f);
        Assert.Equal(3, Application.loadedLevel);
    }

    /// <summary>
    /// test1 leads to level 1 and test2 to level 3. With neither set the level stays 8, where the
    /// test started. Both flags are cleared in every case.
    /// </summary>
    [Theory]
    [InlineData(true, false, 1)]
    [InlineData(false, true, 3)]
    [InlineData(false, false, 8)]
    public void TheTruckDrivePickedByTheFlagLoadsItsLevel(bool test1, bool test2, int level)
    {
        Host.Start(8);
        GameManager.Instance.test1 = test1;
        GameManager.Instance.test2 = test2;
        Host.Script<Storyscene1>();
        Engine.Run(7f);
        Assert.Equal(level, Application.loadedLevel);
        Assert.False(GameManager.Instance.test1);
        Assert.False(GameManager.Instance.test2);
    }

    [Theory]
    [InlineData(true, 2)]
    [InlineData(false, 1)]
    public void TheRoadDriveBrakesAndLoadsLevel2OnlyWithTest1(bool test1, int level)
    {
        Host.Start(1); // the level storyScene runs on is named nowhere
        GameManager.Instance.test1 = test1;
        Host.Script<storyScene>();
        Engine.Run(10.1f);
        // The brake sound plays only with test1. At 10.1 s level 1 is still loaded, and by 11.3 s
        // only test1 has moved it to 2.
        Assert.Equal(test1, Host.Output.Contains("sound: brake"));
        Assert.Equal(1, Application.loadedLevel);
        Engine.Run(1.2f);
        Assert.Equal(level, Application.loadedLevel);
    }

    [Fact]
    public void TheLastDriveLoadsLevel8WhereTheSecondTruckDrivesOnToLevel3()
    {
        Host.Start(7); // the level StoryScene3 runs on is named nowhere
        GameManager.Instance.test2 = true;
        Host.Script<StoryScene3>();
        // test2 is cleared within the first second and set again by the time level 8 loads at 10.2
        // s.
        Engine.Run(1f);
        Assert.False(GameManager.Instance.test2);
        Engine.Run(9.2f);
        Assert.Equal(8, Application.loadedLevel);
        Assert.True(GameManager.Instance.test2);

        // Storyscene1 then runs with test2 set: the truck is scaled out by 1 s and level 3 loads
        // by 7 s, matching the test2 row of the theory above.
        Host.Script<Storyscene1>();
        Engine.Run(1f);
        Assert.Equal(0f, GameObject.Find("truck").transform.localScale.x);
        Engine.Run(6f);
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void BringingTheWoodSetsTest3AndLoadsLevel1()
    {
        Host.Start(11); // the level storyScene2 runs on is named nowhere
        GameManager.Instance.test3 = true;
        Host.Script<storyScene2>();
        // The CollisionScript2 object is the drop zone the wood pieces collide with.
        GameObject drop = Host.Script<CollisionScript2>().gameObject;
        Engine.Run(5.1f);
        Assert.False(GameManager.Instance.test3);
        // At 5.1 s the part sits at y = -0.85 and wood1 is not draggable yet. One second later all
        // five pieces are.
        Assert.Equal(-0.85f, GameObject.Find("part").transform.localPosition.y);
        Assert.Null(GameObject.Find("wood1").GetComponent<Drag>());
        Engine.Run(1f);
        for (int i = 1; i <= 5; i++) Assert.NotNull(GameObject.Find("wood" + i).GetComponent<Drag>());

        // The pieces dropped where CollisionScript2 takes them: four, or one twice, do not finish.
        for (int i = 1; i <= 4; i++) Host.Collide(drop, GameObject.Find("wood" + i));
        Engine.Frame();
        // wood4 lost Drag on its first contact, and a second contact does not finish the task.
        Host.Collide(drop, GameObject.Find("wood4"));
        Assert.False(GameManager.Instance.test3);
        Assert.Null(GameObject.Find("wood4").GetComponent<Drag>());
        // The fifth distinct piece finishes: the part rises to y = 0.01756275, test3 is set and
        // welldone plays.
        Host.Collide(drop, GameObject.Find("wood5"));
        Assert.Equal(0.01756275f, GameObject.Find("part").transform.localPosition.y);
        Assert.True(GameManager.Instance.test3);
        Assert.Contains("sound: welldone", Host.Output);
        Engine.Run(2.1f);
        Assert.Equal(1, Application.loadedLevel);
    }

    static storyScene3 WoodTapScene()
    {
        Host.Start(3); // the level storyScene3 runs on is named nowhere
        storyScene3 scene = Host.Script<storyScene3>();
        // Each wood piece's button calls its own wood<i>BTN handler.
        for (int i = 1; i <= 5; i++) Host.Button("wood" + i, scene, "wood" + i + "BTN", enabled: false);
        return scene;
    }

    [Fact]
    public void TappingTheFiveWoodPiecesLoadsTheNextLevel()
    {
        WoodTapScene();
        Engine.Run(6.1f);
        for (int i = 1; i <= 5; i++) Host.Press("wood" + i);
        // The five presses leave wood1 at this exact local position.
        Assert.Equal(new Vector3(-4.894331f, -2.944989f, 1f), GameObject.Find("wood1").transform.localPosition);
        Assert.Contains("sound: welldone", Host.Output);
        Engine.Run(1.7f);
        Assert.Equal(4, Application.loadedLevel);
    }

    [Fact]
    public void WoodPiecesCountOnceEachAndOnlyAfterTheTruckStops()
    {
        WoodTapScene();
        // The press at 5 s comes before the truck stops and is not counted.
        Engine.Run(5f);
        Host.Press("wood1");
        Engine.Run(1.1f);
        // Each of wood1 to wood4 is pressed twice but counts once. Four pieces give no welldone,
        // and level 3 stays loaded.
        for (int i = 1; i <= 4; i++) { Host.Press("wood" + i); Host.Press("wood" + i); }
        Engine.Run(2f);
        Assert.DoesNotContain("sound: welldone", Host.Output);
        Assert.Equal(3, Application.loadedLevel);
        Host.Press("wood5");
        Engine.Run(1.7f);
        Assert.Equal(4, Application.loadedLevel);
    }

    /// <summary>
    /// These names are also Selectroom's static fields and, with "btn" added, its button handlers.
    /// </summary>
    static readonly string[] Rooms = { "bedroom", "tvroom", "stair", "toyroom" };

    static Selectroom RoomChoice(params string[] done)
    {
        Host.Start(4);
        // Reflection sets the named static bool on Selectroom to true before the script starts.
        foreach (string room in done) typeof(Selectroom).GetField(room).SetValue(null, true);
        Selectroom select = Host.Script<Selectroom>();
        foreach (string room in Rooms) Host.Button(room, select, room + "btn", enabled: false);
        return select;
    }

    [Theory]
    [InlineData("bedroom", 5)]
    [InlineData("toyroom", 6)]
    [InlineData("stair", 7)]
    [InlineData("tvroom", 8)]
    public void TheOneUnfinishedRoomIsOfferedAfter3sAndItsButtonLoadsIt(string room, int level)
    {
        // Every room except the one under test is marked done.
        RoomChoice(System.Array.FindAll(Rooms, r => r != room));
        Engine.Run(2.9f);
        // This press at 2.9 s comes before the choice is offered, so it loads nothing.
        Host.Press(room);
        Engine.Run(0.2f);
        Assert.Equal(4, Application.loadedLevel);
        Assert.Equal(0f, GameObject.Find("selection").transform.localScale.x);
        foreach (string other in Rooms)
        {
            // Only the unfinished room's button is on and at full scale; the others are scaled to
            // 0.
            Assert.Equal(other == room, Host.On(other));
            Assert.Equal(other == room ? 1f : 0f, GameObject.Find(other).transform.localScale.x);
        }
        Host.Press(room);
        // The press turns its own button off at once, and the level loads 0.1 s later.
        Assert.False(Host.On(room));
        Engine.Run(0.1f);
        Assert.Equal(level, Application.loadedLevel);
    }

    [Fact]
    public void WithAllFourRoomsDoneItCelebratesAndLoadsLevel9()
    {
        // With all four flags set, the celebration plays and level 9 loads within 3.1 s.
        RoomChoice(Rooms);
        Engine.Run(0.1f);
        Assert.Contains("sound: yee", Host.Output);
        Assert.Equal(0f, GameObject.Find("selection").transform.localScale.x);
        Engine.Run(3f);
        Assert.Equal(9, Application.loadedLevel);
    }

    // CarGame on "CarScene" (carcollison finds it there), carcollison on a child of the player car.
    static GameObject CarRace()
    {
        Host.Start(10); // the level CarGame runs on is named nowhere
        CarGame game = Host.Script<CarGame>("CarScene");
        // These objects start inactive. GameObject.Find skips inactive objects, so Same and
        // NotSame checks against Find show whether the script has activated them.
        game.win = Hidden("win");
        game.lose = Hidden("lose");
        game.collect50coins = Hidden("collect50coins");
        Host.Button("up", game, "up");
        Host.Button("down", game, "down");
        GameObject sensor = new GameObject("sensor");
        sensor.transform.parent = new GameObject("player").transform;
        sensor.AddComponent<carcollison>();
        // One frame lets the scripts start before the test reads the scene.
        Engine.Frame();
        return sensor;
    }

    static GameObject Hidden(string name)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        return go;
    }

    static GameObject Tagged(string tag) => new GameObject(tag) { tag = tag };

    [Fact]
    public void TheRaceTurnsBothTyresAndTheFiftiethCoinWinsAndLoadsTheNextLevel()
    {
        GameObject sensor = CarRace();
        CarGame game = GameObject.Find("CarScene").GetComponent<CarGame>();
        // collect50coins is shown at first and hidden again by 3.6 s. Only playertire1 may already
        // turn at the start; both turn at 3.6 s.
        Assert.Same(game.collect50coins, GameObject.Find("collect50coins"));
        Assert.False(GameObject.Find("playertire2").GetComponent<AutoMoveAndRotate>().enabled);
        Engine.Run(3.6f);
        Assert.NotSame(game.collect50coins, GameObject.Find("collect50coins"));
        Assert.True(GameObject.Find("playertire1").GetComponent<AutoMoveAndRotate>().enabled);
        Assert.True(GameObject.Find("playertire2").GetComponent<AutoMoveAndRotate>().enabled);
        // Up takes the upper lane, down the lower one.
        Host.Press("up");
        // up puts the player in the upper lane at y = -0.27, and down in the lower lane at y =
        // -2.1.
        Assert.Equal(-0.27f, GameObject.Find("player").transform.localPosition.y);
        Host.Press("down");
        Assert.Equal(-2.1f, GameObject.Find("player").transform.localPosition.y);

        // Each coin is a fresh object, so fifty contacts count fifty coins and the fiftieth wins.
        for (int i = 1; i <= 50; i++) Host.Collide(sensor, Tagged("coin"));
        Assert.Equal("50", GameObject.Find("number").GetComponent<tk2dTextMesh>().text);
        Assert.Same(game.win, GameObject.Find("win"));
        Assert.Contains("sound: welldone", Host.Output);
        Engine.Run(3.1f);
        Assert.Equal(11, Application.loadedLevel);
    }

    [Fact]
    public void CoinsCountOneEachUpTo49WithoutAWinAndTheTyresStopWithTheRoad()
    {
        GameObject sensor = CarRace();
        GameObject coin = Tagged("coin");
        Host.Collide(sensor, coin);
        Engine.Run(0.1f);
        // Unity's == reports a destroyed object as null, which Assert.Null would not see; the coin
        // is gone after 0.1 s.
        Assert.True(coin == null);
        for (int i = 2; i <= 49; i++) Host.Collide(sensor, Tagged("coin"));
        Assert.Equal("49", GameObject.Find("number").GetComponent<tk2dTextMesh>().text);
        // After 54 more seconds, 49 coins still give no win and the level stays 10. Both tyres
        // have stopped.
        Engine.Run(54f);
        Assert.DoesNotContain("sound: welldone", Host.Output);
        Assert.Equal(10, Application.loadedLevel);
        Assert.False(GameObject.Find("playertire1").GetComponent<AutoMoveAndRotate>().enabled);
        Assert.False(GameObject.Find("playertire2").GetComponent<AutoMoveAndRotate>().enabled);
    }

    [Fact]
    public void ACarHitLosesTurnsTheButtonsOffAndReloads()
    {
        GameObject sensor = CarRace();
        Engine.Run(3.6f);
        // A contact tagged "car" shows lose, scales the player to 0 and plays the crash sound.
        Host.Collide(sensor, Tagged("car"));
        Assert.Same(GameObject.Find("CarScene").GetComponent<CarGame>().lose, GameObject.Find("lose"));
        Assert.Equal(0f, GameObject.Find("player").transform.localScale.x);
        Assert.Contains("sound: crashsound", Host.Output);
        Host.Press("up");
        // After the crash, up no longer moves the player into its lane.
        Assert.Equal(0f, GameObject.Find("player").transform.localPosition.y);
        Engine.Run(2.5f);
        Assert.Contains("level loaded: 10", Host.Output);
        Assert.Equal(1f, Time.timeScale); // the reload at 1.5 s drops the 2 s freeze with the car
    }
}
