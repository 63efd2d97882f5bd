/*
 * Runs the robot levels end to end. Each test starts a fresh scene with Host.Start, wires the tk2d
 * buttons to the scene script, and advances time with Engine.Run between presses, drags and
 * contacts. MouldScene and AssemblyScene build the setups that several tests share. Handlers that
 * no button reaches are invoked by SendMessage with the handler's name. The assertions read
 * transforms, sprite alpha, button state, particle and audio playback and the console output, and
 * most tests end by pressing the last button and checking which level loaded.
 */
using UnityEngine;
using Xunit;

public class RobotTests
{
    /// <summary>
    /// All three valve buttons send the same tapbtn message and start disabled, as does next; next2
    /// is enabled from the start.
    /// </summary>
    static Robot3 MouldScene()
    {
        Robot3 robot = Host.Script<Robot3>();
        for (int v = 1; v <= 3; v++) Host.Button("tap" + v, robot, "tapbtn", enabled: false);
        Host.Button("next", robot, "platemove", enabled: false);
        Host.Button("next2", robot, "next2");
        return robot;
    }

    [Fact]
    public void PouringElevenLayersOverFourPlateStopsEndsOnNext2()
    {
        Host.Start(4);
        MouldScene();
        for (int l = 1; l <= 11; l++) GameObject.Find("layer" + l).transform.localScale = Vector3.zero;
        // The first tap comes after 8.1 s, because a tap at 4 s, while the plate still slides in,
        // is ignored in the next test.
        Engine.Run(8.1f);
        for (int tap = 1; tap <= 11; tap++)
        {
            // Cycles the valves 1, 2, 3: tap 4 gives (3 % 3) + 1 = 1, so each group of three taps
            // uses every valve once and fills the next layer.
            Host.Press("tap" + ((tap - 1) % 3 + 1));
            Engine.Run(3f);
            Assert.Equal(1f, GameObject.Find("layer" + tap).transform.localScale.x, 3);
            // After taps 3, 6 and 9, next must sit at x 4.297. Pressing it moves next out to 6 and
            // sends the plate on, with 8.1 s allowed to settle. Tap 11 leaves its group
            // unfinished.
            if (tap % 3 == 0)
            {
                Assert.Equal(4.297f, GameObject.Find("next").transform.localPosition.x, 3);
                Host.Press("next");
                Assert.Equal(6f, GameObject.Find("next").transform.localPosition.x, 3);
                Engine.Run(8.1f);
            }
        }
        // After three plate moves the plate is expected at x 28.5. A second later next2 sits at
        // 3.68 and the yee sound has been printed.
        Assert.Equal(28.5f, GameObject.Find("plate").transform.position.x, 3);
        Engine.Run(1f);
        Assert.Equal(3.68f, GameObject.Find("next2").transform.localPosition.x, 3);
        Assert.Contains("sound: yee", Host.Output);
        Host.Press("next2");
        Engine.Run(0.1f);
        Assert.Equal(5, Application.loadedLevel);
    }

    [Fact]
    public void OnlyTheUnlockedValvePoursAndNextWaitsForTheStage()
    {
        Host.Start(4);
        MouldScene();
        // Four seconds is before the plate has arrived, so this tap1 must be lost: lava1 is not
        // playing even 4.1 s later.
        Engine.Run(4f);
        Host.Press("tap1"); // the plate is still sliding in
        Engine.Run(4.1f);
        Assert.False(GameObject.Find("lava1").GetComponent<ParticleSystem>().isPlaying);
        Host.Press("tap2"); // valve 1 is the unlocked one
        // next is still disabled, so the press changes nothing, and the plate stays at x 0 at the
        // end.
        Host.Press("next");
        Assert.False(GameObject.Find("lava2").GetComponent<ParticleSystem>().isPlaying);
        // The first press starts lava1. The second press is expected to bring the tap2 arrow to
        // full alpha after 3 s, while next stays disabled after a single layer.
        Host.Press("tap1");
        Assert.True(GameObject.Find("lava1").GetComponent<ParticleSystem>().isPlaying);
        Host.Press("tap1");
        Engine.Run(3f);
        Assert.Equal(1f, Host.Alpha("tap2arrow"));
        Assert.False(Host.On("next"));
        Assert.Equal(0f, GameObject.Find("plate").transform.position.x, 3);
    }

    /// <summary>
    /// Names the objects name0 to name(count-1). Objects("robofit", 3) yields robofit0 to robofit2,
    /// and the tests look these up with Find.
    /// </summary>
    static GameObject[] Objects(string name, int count)
    {
        var objects = new GameObject[count];
        for (int i = 0; i < count; i++) objects[i] = new GameObject(name + i);
        return objects;
    }

    /// <summary>Robot4 with its Inspector arrays and joystick wired, and the machine head.</summary>
    static Robot4 AssemblyScene(out GameObject head)
    {
        Robot4 robot = Host.Script<Robot4>();
        robot.joystick = new GameObject("joystick");
        robot.Robos = Objects("robo", 3);
        robot.Robos2 = Objects("robofit", 3);
        robot.Robos3 = Objects("roboraw", 3);
        robot.Robotarrows = Objects("roboarrow", 3);
        // Fitted parts start inactive, so Find does not return one until its raw part is hit in
        // turn.
        foreach (GameObject fit in robot.Robos2) fit.SetActive(false);
        // Only the first arrow starts opaque; the other two start transparent.
        for (int i = 1; i < 3; i++) robot.Robotarrows[i].GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        Host.Button("next", robot, "next");
        // The head carries both the movement script and the contact handler, so Host.Trigger on it
        // reaches ChineseCollision.
        head = new GameObject("light1");
        head.AddComponent<MachineControls>();
        head.AddComponent<ChineseCollision>();
        return robot;
    }

    [Fact]
    public void SteeringTheHeadOntoEveryPartEndsTheTaskAndHidesTheJoystick()
    {
        Host.Start(5);
        Robot4 robot = AssemblyScene(out GameObject head);
        Engine.Run(8.1f);
        Assert.True(robot.joystick.GetComponent<Canvas>().enabled);
        // A full right axis for one second takes the head to about x 3. The same x one second
        // after the last part shows that steering stops when the task ends.
        Input.SetAxis("Horizontal", 1f);
        Engine.Run(1f);
        Assert.Equal(3f, head.transform.position.x, 1);
        // Hitting the three parts in order fits each one, and the last makes robofit2 findable.
        foreach (GameObject part in robot.Robos) Host.Trigger(head, part);
        Assert.Same(robot.Robos2[2], GameObject.Find("robofit2"));
        Assert.False(robot.joystick.GetComponent<Canvas>().enabled);
        // The joystick object itself is deactivated, since Find no longer returns it.
        Assert.NotSame(robot.joystick, GameObject.Find("joystick"));
        Assert.Contains("sound: yee", Host.Output);
        Engine.Run(1f);
        Assert.Equal(3f, head.transform.position.x, 1);
        Host.Press("next");
        Engine.Run(0.1f);
        Assert.Equal(6, Application.loadedLevel);
    }

    [Fact]
    public void PartsCountOnlyInTurnAndOnceFromAFreshCount()
    {
        Host.Start(5);
        ChineseCollision.robocounter = 2; // left over from an earlier run of the level
        Robot4 robot = AssemblyScene(out GameObject head);
        Engine.Run(0.1f);
        // Part 1 out of turn is ignored, so robofit1 stays hidden.
        Host.Trigger(head, robot.Robos[1]);
        Assert.NotSame(robot.Robos2[1], GameObject.Find("robofit1"));
        Host.Trigger(head, robot.Robos[0]);
        // The repeated part 0 must count once. The counter, set to 2 beforehand, reads 2 only
        // after parts 0 and 1, which shows the scene starts the count afresh.
        Host.Trigger(head, robot.Robos[0]);
        Assert.Same(robot.Robos2[0], GameObject.Find("robofit0"));
        Assert.NotSame(robot.Robos3[0], GameObject.Find("roboraw0"));
        Assert.Equal(0f, Host.Alpha("roboarrow0"));
        Assert.Equal(1f, Host.Alpha("roboarrow1"));
        Host.Trigger(head, robot.Robos[1]);
        Assert.Equal(2, ChineseCollision.robocounter);
        // With two of the three parts fitted, the head stays steerable and next stays at x 0.
        Assert.True(head.GetComponent<MachineControls>().enabled);
        Assert.Equal(0f, GameObject.Find("next").transform.localPosition.x);
    }

    [Fact]
    public void SprayPaintingMakesTheRobotOpaqueAndTheSecondPressEndsIt()
    {
        Host.Start(6);
        Robot5 robot = Host.Script<Robot5>();
        Host.Button("wheelbtn", robot, "wheelbtn", enabled: false);
        Host.Button("next", robot, "next");
        GameObject.Find("robot2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        Engine.Run(8.1f);
        // The first press after 8.1 s starts the wheel, and painting is under way 6 s later.
        Host.Press("wheelbtn");
        Engine.Run(1f);
        Host.Press("wheelbtn"); // the wheel is still turning: ignored
        Engine.Run(5f);
        Assert.True(GameObject.Find("paint1").GetComponent<ParticleSystem>().isPlaying);
        Engine.Run(8.1f);
        // Once the robot is fully opaque, the next press stops the paint, and next slides to 3.68
        // within 3.5 s.
        Assert.Equal(1f, Host.Alpha("robot2"));
        Host.Press("wheelbtn");
        Assert.False(GameObject.Find("paint1").GetComponent<ParticleSystem>().isPlaying);
        Engine.Run(3.5f);
        Assert.Equal(3.68f, GameObject.Find("next").transform.localPosition.x, 3);
        Host.Press("next");
        Engine.Run(0.1f);
        Assert.Equal(7, Application.loadedLevel);
    }

    [Fact]
    public void BootingTakesTheWireInTheSlotThenTheKeyboardAndTheSoftwareBar()
    {
        Host.Start(7);
        Robot6 robot = Host.Script<Robot6>();
        Host.Button("cpubtn", robot, "cpubtn", enabled: false);
        Host.Button("keyboardbtn", robot, "keyboardbtn", enabled: false);
        Host.Button("next", robot, "next");
        // The slot is at (3, 1) and the wire starts at the origin, so a drop at (6, 1) misses the
        // slot and a drop at (3, 1) plugs the wire in.
        Host.At("wirerect", 3f, 1f);
        GameObject wire = Host.At("wire", 0f, 0f);
        Engine.Run(0.1f);
        Host.Press("cpubtn");
        Engine.Run(1.6f);
        Host.Drag(wire, 6f, 1f); // beside the slot: back home, nothing plugged
        Assert.Equal(0f, wire.transform.position.x);
        Engine.Run(2.5f);
        // keyboardbtn stays disabled while the wire is unplugged.
        Assert.False(Host.On("keyboardbtn"));
        Host.Drag(wire, 3f, 1f);
        Engine.Run(2.3f);
        // After a plugged wire the blue screen shows and keyboardbtn can be pressed; the software
        // bar then needs about 21 s before eye1 shows.
        Assert.True(GameObject.Find("blue").GetComponent<MeshRenderer>().enabled);
        Host.Press("keyboardbtn");
        Engine.Run(21f);
        Assert.True(GameObject.Find("eye1").GetComponent<MeshRenderer>().enabled);
        Engine.Run(2f);
        Assert.Equal(3.68f, GameObject.Find("next").transform.localPosition.x, 3);
        Host.Press("next");
        Engine.Run(0.1f);
        Assert.Equal(8, Application.loadedLevel);
    }

    [Theory]
    [InlineData("replay", 1)]
    [InlineData("home", 0)]
    public void AttachingTheFourPartsOpensTheDoorToReplayOrHome(string button, int level)
    {
        Host.Start(8);
        Robot7 robot = Host.Script<Robot7>();
        Host.Button(button, robot, button);
        Engine.Run(4.1f);
        // After 4.1 s only robo2 is draggable. Each roboteffect2 attaches the current part and
        // lets the next one be dragged in turn.
        Assert.NotNull(GameObject.Find("robo2").GetComponent<Drag>());
        Assert.Null(GameObject.Find("robo3").GetComponent<Drag>());
        // roboteffect2 has no caller in src/: it is sent where a dragged part lands on the robot.
        robot.gameObject.SendMessage("roboteffect2");
        Engine.Run(1f);
        // The first attach moves Robo to x 0.14 within a second.
        Assert.Equal(0.14f, GameObject.Find("Robo").transform.position.x, 3);
        robot.gameObject.SendMessage("roboteffect2");
        Engine.Run(4.1f);
        Assert.NotNull(GameObject.Find("robo4").GetComponent<Drag>());
        robot.gameObject.SendMessage("roboteffect2");
        // After the third attach the door is still at scale 1. The fourth attach brings it to 0
        // within 1.8 s, which shows the door to be pressed.
        Assert.Equal(1f, GameObject.Find("door").transform.localScale.x);
        robot.gameObject.SendMessage("roboteffect2");
        Engine.Run(1.8f);
        Assert.Equal(0f, GameObject.Find("door").transform.localScale.x);
        Host.Press(button);
        Engine.Run(0.1f);
        Assert.Equal(level, Application.loadedLevel);
    }

    [Fact]
    public void ArrowButtonsMoveTheMachineAndTiltTheArmUntilReleased()
    {
        Host.Start(5);
        cameraController controls = Host.Script<cameraController>();
        Transform machine = Host.At("machine", 2f, 0f).transform;
        Transform arm = GameObject.Find("m2").transform;
        AudioSource sound = GameObject.Find("machinesound").GetComponent<AudioSource>();
        // The arrow buttons' press and release reach these by a scene wiring that is not in src/:
        // they are sent by name.
        controls.gameObject.SendMessage("Leftdown");
        // machinesound plays only while an arrow is held, so it stops after Leftup.
        Engine.Run(1f);
        Assert.True(sound.isPlaying);
        controls.gameObject.SendMessage("Leftup");
        Engine.Run(1f);
        Assert.False(sound.isPlaying);
        // Starting from x 2, one second of Left leaves the machine near 1.4, and three seconds of
        // Right reach 4.109.
        Assert.Equal(1.4f, machine.localPosition.x, 2);
        controls.gameObject.SendMessage("Rightdown");
        Engine.Run(3f);
        Assert.Equal(4.109f, machine.localPosition.x, 3);
        controls.gameObject.SendMessage("Downdown");
        Engine.Run(1.25f);
        controls.gameObject.SendMessage("Downup");
        Engine.Run(1f);
        // About 1.25 s of Down tilts the arm to z near 75.1 degrees, and three seconds of Up bring
        // it back to 0.
        Assert.Equal(75.1f, arm.localRotation.eulerAngles.z, 0);
        controls.gameObject.SendMessage("UPdown");
        Engine.Run(3f);
        Assert.Equal(0f, arm.localRotation.eulerAngles.z % 360f, 1);
    }

    [Fact]
    public void TheLightPatternRunsOnItsWiredLightsAndRepeats()
    {
        Host.Start(5);
        lightanim lights = Host.Script<lightanim>();
        lights.light1 = new GameObject("l1"); lights.light2 = new GameObject("l2"); lights.light3 = new GameObject("l3");
        lights.red2 = new GameObject("r2"); lights.red3 = new GameObject("r3"); lights.red4 = new GameObject("r4");
        lights.red5 = new GameObject("r5"); lights.red6 = new GameObject("r6");
        // light1 and red6 start transparent. By 0.45 s both are opaque, and by 0.7 s red6 is out
        // and red2 is on. By 1.65 s all three lights and red2 are out with red4 on, and light1 is
        // lit again at 2.05 s, which shows the pattern repeating.
        lights.light1.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        lights.red6.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        Engine.Run(0.45f);
        Assert.Equal(1f, Host.Alpha("l1"));
        Assert.Equal(1f, Host.Alpha("r6"));
        Engine.Run(0.25f);
        Assert.Equal(0f, Host.Alpha("r6"));
        Assert.Equal(1f, Host.Alpha("r2"));
        Engine.Run(0.95f);
        Assert.Equal(0f, Host.Alpha("l1") + Host.Alpha("l2") + Host.Alpha("l3") + Host.Alpha("r2"));
        Assert.Equal(1f, Host.Alpha("r4"));
        Engine.Run(0.4f);
        Assert.Equal(1f, Host.Alpha("l1"));
    }
}
