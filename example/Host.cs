// The example host: it does the engine's part that Unity's scenes and player loop would do, on the stand-in
// in stubs/. It builds each scene's objects from the game's scripts with their inspector fields set, runs
// frames at a fixed step and turns typed commands into keys, mouse messages and button clicks.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Cinemachine;
using CutScene;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

public class Host
{
    /// <summary>
    /// Name under which First is registered; the constructor loads it, and each cutscene's
    /// PlayVideo is pointed back at it.
    /// </summary>
    public const string FirstScene = "Start";
    /// <summary>
    /// Message box of the current scene's hint bar. Common sets it while the Toilet or classroom
    /// scene is built, and Info hands it to the scripts that write notes, so in a scene builder
    /// Info has to run after Common.
    /// </summary>
    MsgBoxControl hint;
    /// <summary>
    /// Object that last got OnMouseEnter, so that MoveTo can send it OnMouseExit when the mouse
    /// moves off it; it is not cleared when a scene loads.
    /// </summary>
    GameObject hovered;

    public Host(TextWriter output)
    {
        // Reset clears the registered scenes, objects, coroutines, pending destroys and input, so
        // each new Host starts from an empty engine even when one process builds many hosts.
        Engine.Reset();
        Engine.Out = output;
        Engine.scenes[FirstScene] = First;
        Engine.scenes["Toilet"] = Toilet;
        Engine.scenes["classroom"] = Classroom;
        // The three video scenes share one builder, so they differ only by the name they are
        // loaded under.
        foreach (var scene in new[] { "VedioScene1", "VedioScene2", "VedioScene3" }) Engine.scenes[scene] = Cutscene;
        // Load builds the scene with printing held back, then prints the scene line and activates
        // its active root objects.
        Engine.Load(FirstScene);
    }

    static void Main()
    {
        var host = new Host(Console.Out);
        string line;
        while ((line = Console.ReadLine()) != null) host.Run(line);
    }

    /// <summary>Runs one typed command: key K, click NAME, drag NAME TARGET, hover NAME, button NAME or wait SECONDS.</summary>
    public void Run(string line)
    {
        // Runs of spaces collapse, so "wait  2" parses like "wait 2", and a blank line does
        // nothing.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        // Every word after the command is looked up as an object name, so for key and wait the
        // targets hold nulls; the check below only applies that failure to the object commands.
        var targets = words.Skip(1).Select(Find).ToArray();
        var missing = Array.IndexOf(targets, null);
        // Find only returns active objects, so a hidden object counts as missing; for "drag knife
        // nothing", missing is 1 and the message names the word "nothing".
        if (words[0] is "click" or "drag" or "hover" or "button" && missing >= 0)
        {
            Engine.Out.WriteLine("no such object: " + words[missing + 1]);
            return;
        }
        switch (words[0])
        {
            // A key takes two frames: Engine.Frame clears the input after each frame, so scripts
            // see the key as pressed in the first frame and released in the second.
            case "key" when words.Length == 2:
                Input.keysDown.Add(words[1]);
                Engine.Frame();
                Input.keysUp.Add(words[1]);
                Engine.Frame();
                break;
            case "click" when words.Length == 2:
                // A click is a press frame followed by a release frame on whatever object was
                // actually under the mouse.
                Release(Press(targets[0]));
                break;
            // PointAt, not MoveTo, moves to the drop target, so no enter or exit messages are sent
            // during the drag. OnMouseDrag goes to the pressed object, and Release then fires
            // OnMouseUpAsButton only if the ray at the target hits that same object.
            case "drag" when words.Length == 3:
                var pressed = Press(targets[0]);
                PointAt(targets[1]);
                Engine.Send(pressed, "OnMouseDrag");
                Engine.Frame();
                Release(pressed);
                break;
            case "hover" when words.Length == 2:
                MoveTo(targets[0]);
                Engine.Frame();
                break;
            // The button's listeners are invoked directly, with no raycast. An object without a
            // Button fails this case and falls through to "unknown command".
            case "button" when words.Length == 2 && targets[0].GetComponent<Button>() is Button button:
                button.onClick.Invoke();
                Engine.Frame();
                break;
            // The invariant culture makes "2.9" parse on any locale.
            case "wait" when words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds):
                // The frame count is rounded, so a wait under half a frame runs none, and a
                // negative wait runs none either.
                for (var frames = Math.Round(seconds / Time.deltaTime); frames > 0; frames--) Engine.Frame();
                break;
            // This also catches known commands given the wrong number of words.
            default:
                Engine.Out.WriteLine("unknown command: " + line);
                break;
        }
    }

    /// <summary>The active object of that name, as the player can reach it.</summary>
    public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

    /// <summary>
    /// Gives null when there is no main camera or when the ray from the mouse position hits no
    /// collider.
    /// </summary>
    static GameObject UnderMouse() =>
        Camera.main is Camera camera && Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out var hit) ? hit.collider.gameObject : null;

    /// <summary>
    /// With no main camera the mouse position stays where it was.
    /// </summary>
    static void PointAt(GameObject target) =>
        Input.mousePosition = Camera.main?.WorldToScreenPoint(target.transform.position) ?? Input.mousePosition;

    void MoveTo(GameObject target)
    {
        PointAt(target);
        var under = UnderMouse();
        // Hovering the same object again sends nothing. On the first hover, hovered is null, and
        // Engine.Send ignores null, so only OnMouseEnter goes out.
        if (under == hovered) return;
        Engine.Send(hovered, "OnMouseExit");
        hovered = under;
        Engine.Send(under, "OnMouseEnter");
    }

    GameObject Press(GameObject target)
    {
        // OnMouseDown goes to the object under the mouse, which can differ from the target when
        // another collider is hit first; that object is also what gets returned.
        MoveTo(target);
        Input.mouseButtonDown = true;
        var pressed = UnderMouse();
        Engine.Send(pressed, "OnMouseDown");
        // This frame runs with mouseButtonDown set, and the frame's end clears it again.
        Engine.Frame();
        return pressed;
    }

    static void Release(GameObject pressed)
    {
        // Like Unity's OnMouseUpAsButton, this fires only when the button is released over the
        // same collider it went down on.
        if (pressed != null && UnderMouse() == pressed) Engine.Send(pressed, "OnMouseUpAsButton");
        Engine.Frame();
    }

    static GameObject Make(string name, GameObject parent = null, bool active = true, float x = 0, float z = 0)
    {
        var gameObject = new GameObject(name);
        // The parent is only linked; the position below is set on its own and does not follow the
        // parent.
        gameObject.transform.parent = parent?.transform;
        gameObject.transform.position = new Vector3(x, 0, z);
        // While a scene is being built, SetActive neither prints nor activates, so an object made
        // inactive here simply waits to be shown later.
        gameObject.SetActive(active);
        return gameObject;
    }

    static MsgBoxControl MsgBox(string name, GameObject parent = null)
    {
        var box = Make(name, parent).AddComponent<MsgBoxControl>();
        // The text is the box's first child, where the box's script can look for it.
        Make("text", box.gameObject).AddComponent<TextMeshProUGUI>();
        return box;
    }

    /// <summary>A dialog: child 0 its message box, children 1 to 5 the portraits, inactive until opened.</summary>
    static T Dialog<T>(string name, int endkey = -1, GameObject next = null, bool ifhavenext = false) where T : MonoBehaviour, new()
    {
        // The dialog is created inactive, so its scripts get no Awake or OnEnable until something
        // shows it.
        var dialog = Make(name, active: false);
        var script = dialog.AddComponent<T>();
        // Made first so that it is child 0; the classroom's note reads it back through
        // GetChild(0).
        var box = MsgBox("msgbox", dialog);
        // The portraits follow in this order as children 1 to 5, each hidden.
        foreach (var portrait in new[] { "student", "teacher", "portrait3", "classmate", "portrait5" }) Make(portrait, dialog, false);
        // Only ChatControl scripts get the message box, end key and next-dialog wiring; an endkey
        // of -1 is the default when none is given.
        if (script is ChatControl chat)
        {
            chat.msgboxctrl = box;
            chat.endkey = endkey;
            chat.nextscene = next;
            chat.ifhavenext = ifhavenext;
        }
        return script;
    }

    /// <summary>An info box: inactive, its script writing to the hint bar, closed by UIClose.</summary>
    GameObject Info<T>(string name) where T : MonoBehaviour, new()
    {
        var box = Make(name, active: false);
        var script = box.AddComponent<T>();
        // Both scripts get the hint bar, so hint must already be set by Common.
        if (script is MoreUICtrl more) more.msgbox = hint;
        if (script is DoorCtrl door) door.msgbox = hint;
        // A script that is already a UIClose gets no second one.
        if (!(script is UIClose)) box.AddComponent<UIClose>();
        return box;
    }

    static GameObject Thing(string name, float x, float z = 0)
    {
        var thing = Make(name, x: x, z: z);
        // The collider lets UnderMouse's raycast hit the object. The scenes space things 20 apart
        // on x so each sits at its own screen point.
        thing.AddComponent<Collider>();
        return thing;
    }

    static GameObject Sound(string name)
    {
        var sound = Make(name);
        sound.AddComponent<AudioSource>();
        return sound;
    }

    static GameObject MainCamera()
    {
        // At z -10 the camera stands in front of the things, which are placed at z 0 or -1.
        var camera = Make("Main Camera", z: -10);
        camera.AddComponent<Camera>();
        return camera;
    }

    GameObject Common()
    {
        // Sets the hint bar before any Info call in the same scene and returns the main camera for
        // the door to use.
        hint = MsgBox("hint");
        return MainCamera();
    }

    static void BlackScreen()
    {
        var black = Make("blackscreen");
        // The screen starts fully opaque.
        black.AddComponent<SpriteRenderer>().color = new Color(0, 0, 0, 1);
        // The alpha curve runs from 1 at time 0 to 0 at time 1, so the fade is half done after
        // about half a second, as the Toilet test checks.
        black.AddComponent<BlackScreen>().curve = new AnimationCurve(new Keyframe(0, 1), new Keyframe(1, 0));
    }

    void First()
    {
        MainCamera();
        Thing("classroom", 10);
        Make("model").AddComponent<ModelCtrl>();
        var cutback = Make("cutback");
        // CutBack fades through an Image on its own object.
        cutback.AddComponent<CutBack>().ima = cutback.AddComponent<Image>();
    }

    void Toilet()
    {
        var mainCamera = Common();
        var cameras = new[] { "cam0", "cam1", "cam2", "cam3" }.Select(name =>
        {
            var camera = Make(name);
            // Only cam3 starts as the live view and only cam0 starts with the listener; the
            // wake-up then switches to cam0.
            camera.AddComponent<CinemachineVirtualCamera>().enabled = name == "cam3";
            camera.AddComponent<AudioListener>().enabled = name == "cam0";
            return camera;
        }).ToArray();
        var cameraSwitch = Make("cameraswitch").AddComponent<CameraSwitch>();
        // The switch gets cam0 to cam2, one for each key 1, 2 and 3, and moves the audio listener
        // along with the view; cam3 is left to the wake-up show alone.
        cameraSwitch.cameras = cameras.Take(3).ToArray();
        cameraSwitch.shotcuts = new[] { "1", "2", "3" };
        cameraSwitch.changeAudioListener = true;
        BlackScreen();
        var awake = Make("awakeshow").AddComponent<UIAwakeShow>();
        awake.cameras = cameras;
        awake.characters = new[] { Make("bully1"), Make("bully2") };
        awake.bgm = Sound("wakesound");
        awake.uiAwake = Dialog<AwakeUICtrl>("awake").gameObject;

        // Every thing shares these two materials, and MouseChangeMaterial swaps between them.
        var normal = new Material { name = "normal" };
        var highlight = new Material { name = "highlight" };
        var things = new[] { ("knife", 0f, -1f), ("bucket", 20f, 0f), ("broom", 40f, 0f), ("door", 60f, 0f), ("paper", 80f, 0f) }.Select(t =>
        {
            var thing = Thing(t.Item1, t.Item2, t.Item3);
            thing.AddComponent<MeshRenderer>().material = normal;
            thing.AddComponent<MouseChangeMaterial>().objMaterials = new[] { normal, highlight };
            return thing;
        }).ToArray();

        var knife = things[0].AddComponent<knifeClick>();
        knife.knifeui = Info<KnifeCtrl>("knifebox");
        knife.bucket = things[1];
        knife.bgm = Sound("cutsound");
        // The broken-bucket dialog closes on end key 1.
        knife.nextscene = Dialog<BktbrokenUI>("bktbroken", 1).gameObject;
        things[1].AddComponent<ObjClick>().objui = Info<BktCtrl>("bucketbox");
        var broom = things[2].AddComponent<BroomClick>();
        broom.objui = Info<UIClose>("broombox");
        broom.broom = things[2];
        broom.bgm = Sound("broomsound");
        var door = things[3].AddComponent<DoorClick>();
        door.objui = Info<DoorCtrl>("doorbox");
        door.door = things[3];
        door.bgm = Sound("doorsound");
        door.cameras = new[] { mainCamera };

        // The chain runs paper box, ui2, teacherui, notice, glass. It is built from the end
        // backwards so each next object already exists when it is wired; glass closes on key 2 and
        // ui2 on key 3.
        var glass = Dialog<UI2glassCtrl>("glass", 2);
        glass.cameras = cameraSwitch;
        var notice = Make("notice", active: false).AddComponent<NoticeCtrl>();
        notice.nextscene = glass.gameObject;
        var teacher = Dialog<TeacherUI>("teacherui", next: notice.gameObject);
        var ui2 = Dialog<UI2Ctrl>("ui2", 3, teacher.gameObject, true);
        // The paper box closes through UIClose2Next, which opens ui2, instead of Info's plain
        // UIClose.
        var paperbox = Make("paperbox", active: false);
        var paper = paperbox.AddComponent<PaperUI>();
        paper.msgbox = hint;
        paper.uiclose = paperbox.AddComponent<UIClose2Next>();
        paper.uiclose.nextscene = ui2.gameObject;
        things[4].AddComponent<ObjClick>().objui = paperbox;
    }

    void Classroom()
    {
        Common();
        BlackScreen();
        var awake = Make("awakeshow").AddComponent<UIAwakeShow_Classroom>();
        awake.cameras = new GameObject[0];
        awake.characters = new GameObject[0];
        awake.bgm = Sound("classsound");
        var class2 = Dialog<ClassUI2>("class2");
        // Only class1 is shown at load, and it leads on to class2.
        Dialog<ClassUI1C>("class1", next: class2.gameObject, ifhavenext: true).gameObject.SetActive(true);
        var general = Make("general").AddComponent<GeneralCtrl>();

        Thing("starwar", 0).AddComponent<ObjClick>().objui = Info<StarWarUI>("starwarbox");
        Thing("paris", 20).AddComponent<ObjClick>().objui = Info<ParisSolidUI>("parisbox");
        Thing("crumble", 40).AddComponent<ObjClick>().objui = Dialog<Badcrumble>("badcrumble").gameObject;
        Thing("poem", 60).AddComponent<ObjClick>().objui = Dialog<PoemUI>("poemui").gameObject;
        var note = Dialog<CrumblevUI>("noteui");
        // The note writes to its own dialog box, not to the hint bar.
        note.msgbox = note.transform.GetChild(0).GetComponent<MsgBoxControl>();
        note.generalctrl = general;
        // Accept and reject start hidden inside the note and are reached with the button command.
        Make("accept", note.gameObject, false).AddComponent<Button>();
        Make("reject", note.gameObject, false).AddComponent<Button>();
        Thing("note", 80).AddComponent<ObjClick>().objui = note.gameObject;

        var teacher = Make("teacher");
        // These buttons have no collider, so only the button command reaches their handlers.
        teacher.AddComponent<Button>().onClick.AddListener(teacher.AddComponent<OnClickObject>().OnClick);
        var panel = Make("quest");
        panel.AddComponent<Button>().onClick.AddListener(panel.AddComponent<quest>().Click);
    }

    static void Cutscene()
    {
        MainCamera();
        var video = Make("video");
        var player = video.AddComponent<VideoPlayer>();
        // The video is five seconds long, and PlayVideo then loads the first scene.
        player.length = 5;
        var playVideo = video.AddComponent<PlayVideo>();
        playVideo.videoPlayer = player;
        playVideo.sceneToLoad = FirstScene;
        var captions = Make("captions");
        var text = captions.AddComponent<TextMeshProUGUI>();
        captions.AddComponent<Animator>();
        var switcher = captions.AddComponent<TextSwitcher>();
        switcher.displayText = text;
        // The captions are read under this name; a test renames it to check the missing-file case.
        switcher.fileName = "captions";
    }
}
