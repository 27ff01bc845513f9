/*
 * Plays the first scene and the Toilet through the Player's commands and checks the printed
 * screen. The tests cover the start screen's logs, CutBack's fade and how it survives a scene
 * load, the black screen's fade, the wake-up and its locks, the info boxes, the camera keys, the
 * dialog chain from the paper to the glasses, the knife, broom and door puzzle, and hover
 * highlighting. Timing checks bracket an event between two waits, and lock checks read
 * UICheck.noUIActive and CameraAuthority.flag, which the Player constructor resets to true.
 */
using CutScene;
using UnityEngine;
using Xunit;
using static Player;

public class ToiletTests
{
    [Fact]
    public void FirstSceneLogsClicksAndSpaceLoadsTheToilet()
    {
        var player = new Player();
        // The whole printout is compared here, so the click must print exactly one line.
        Assert.Equal("log: donnot click\n", player.Do("click model"));
        InOrder(player.Do("click classroom"), "log: donnot click", "log: donot click the teacher");
        Assert.Contains("scene: Toilet", player.Do("key space"));
    }

    [Fact]
    public void CutBackFadesToBlackRunsTheActionFadesBackAndIsKept()
    {
        // A short wait runs frames in the first scene before the test reads CutBack.instance.
        var player = new Player("wait 0.1");
        var cut = CutBack.instance;
        var ran = 0;
        cut.StartCoroutine(cut.CutImageIn(() => ran++));
        // The image blocks clicks while the fade is running.
        Assert.True(cut.ima.raycastTarget);
        player.Do("wait 1");
        Assert.Equal(0, ran);
        // One second in, the fade to black is about half done and the action has not run yet.
        Assert.InRange(cut.ima.color.a, 0.4f, 0.6f);
        player.Do("wait 4");
        // By five seconds the action has run once and the image has faded back to clear and let
        // clicks through.
        Assert.Equal(1, ran);
        Assert.True(cut.ima.color.a <= 0);
        Assert.False(cut.ima.raycastTarget);
        player.Do("key space");
        // The space loads the Toilet, yet the cutback object survives.
        Assert.Contains(cut.gameObject, Engine.objects);
    }

    [Fact]
    public void BlackScreenFadesAlongItsCurveThenHides()
    {
        // The space loads the Toilet; half a second later the black screen is about half faded
        // along its curve.
        var player = new Player("key space", "wait 0.5");
        Assert.InRange(Host.Find("blackscreen").GetComponent<SpriteRenderer>().color.a, 0.4f, 0.6f);
        Assert.Contains("hidden: blackscreen", player.Do("wait 0.6"));
    }

    [Fact]
    public void WakeUpTakesTheLocksAndItsDialogGivesThemBack()
    {
        var player = new Player("key space");
        // The wake-up fires between 9.5 and 10.5 seconds after the load, switching from cam3 to
        // cam0.
        Assert.DoesNotContain("camera", player.Do("wait 9.5"));
        InOrder(player.Do("wait 1"), "camera: cam3 off", "camera: cam0 on", "sound: wakesound", "hidden: bully1", "hidden: bully2", "shown: awake", "shown: student", "text: 头好痛");
        InOrder(player.Do(Spaces(3)), "text: 不好", "text: 得想办法", "hidden: student", "text: 【探索");
        // While the wake dialog is open, both locks are taken.
        Assert.False(UICheck.noUIActive || CameraAuthority.flag);
        Assert.Contains("hidden: awake", player.Do("key space"));
        Assert.True(UICheck.noUIActive && CameraAuthority.flag);
    }

    [Fact]
    public void InfoBoxesOpenOneAtATimeAndLeaveTheirNote()
    {
        var player = new Player(Awake);
        Assert.Contains("shown: bucketbox", player.Do("click bucket"));
        // While the bucket box is open, clicking the paper shows nothing.
        Assert.DoesNotContain("shown", player.Do("click paper"));
        InOrder(player.Do("key space"), "hidden: bucketbox", "text: 能摸到它");
        InOrder(player.Do("click knife", "key space"), "shown: knifebox", "hidden: knifebox", "text: 试试用美工刀");
        InOrder(player.Do("click paper", "key space"), "shown: paperbox", "hidden: paperbox", "text: 拿一些");
        // The second paper click closes through UIClose2Next and opens ui2.
        InOrder(player.Do("click paper", "key space"), "shown: ui2", "hidden: paperbox", "text: 我的眼镜");
    }

    [Fact]
    public void CameraKeysSwitchViewAndListenerOnlyWhileDialogsAllow()
    {
        var player = new Player("key space", "wait 11");
        // Camera keys do nothing while the wake dialog holds the camera lock.
        Assert.DoesNotContain("camera", player.Do("key 2"));
        player.Do(Spaces(4));
        InOrder(player.Do("key 2"), "camera: cam0 off", "camera: cam1 on");
        // With changeAudioListener set, the listener follows the view from cam0 to cam1.
        Assert.True(Host.Find("cam1").GetComponent<AudioListener>().enabled);
        Assert.False(Host.Find("cam0").GetComponent<AudioListener>().enabled);
    }

    [Fact]
    public void TeacherChainRunsFromUI2CtrlToTheGlassesDialog()
    {
        var player = new Player([.. Awake, "click paper", "key space", "click paper", "key space", .. Spaces(4)]);
        // ui2 closes on key 3, not on space.
        Assert.DoesNotContain("teacherui", player.Do("key space"));
        InOrder(player.Do("key 3"), "shown: teacherui", "hidden: ui2", "camera: cam2 on", "text: 啧");
        player.Do(Spaces(2));
        // The notice appears between 2.4 and 2.6 seconds after the teacher dialog is read, and
        // both locks are free while it shows.
        Assert.DoesNotContain("notice", player.Do("wait 2.4"));
        Assert.Contains("shown: notice", player.Do("wait 0.2"));
        Assert.True(UICheck.noUIActive && CameraAuthority.flag);
        // The glasses dialog follows about thirty seconds after the notice and takes both locks
        // again.
        Assert.DoesNotContain("glass", player.Do("wait 29"));
        InOrder(player.Do("wait 2"), "shown: glass", "camera: cam0 on", "hidden: notice");
        Assert.False(UICheck.noUIActive || CameraAuthority.flag);
        // Key 2 closes the glasses dialog and switches to cam1.
        InOrder(player.Do("key space", "key 2"), "text: （按“2”键", "hidden: glass", "camera: cam1 on");
    }

    [Fact]
    public void PuzzleCutsTheBucketThenBroomAndDoorLeadToTheClassroom()
    {
        var player = new Player([.. Glass, "key space", "key 2"]);
        var knife = Host.Find("knife").transform;
        Assert.Contains("shown: broombox", player.Do("click broom", "key space"));
        Assert.Contains("shown: doorbox", player.Do("click door", "key space"));
        // Dropping the knife on the door cuts nothing, and after both drags the knife is still at
        // x 0.
        Assert.DoesNotContain("sound", player.Do("drag knife door"));
        Assert.Equal(0, knife.position.x);
        InOrder(player.Do("drag knife bucket"), "shown: bktbroken", "sound: cutsound");
        Assert.Equal(0, knife.position.x);
        // The broken-bucket dialog closes on key 1, which also switches to cam0.
        InOrder(player.Do([.. Spaces(2), "key 1"]), "text: 【请按", "hidden: bktbroken", "camera: cam0 on");
        Assert.Contains("text: 水桶被美工刀割破了", player.Do("click bucket", "key space"));
        // Until the broom is moved, the door's box only suggests pushing the broom first.
        Assert.Contains("text: 试着先推开扫帚", player.Do("click door", "key space"));
        InOrder(player.Do("click broom"), "log: step 2", "sound: broomsound");
        InOrder(player.Do("click door"), "log: step 3", "sound: doorsound", "camera: Main Camera off");
        // The classroom loads between 29.9 and 30.1 seconds after the door opens.
        Assert.DoesNotContain("scene", player.Do("wait 29.9"));
        Assert.Contains("scene: classroom", player.Do("wait 0.2"));
    }

    [Fact]
    public void HoverHighlightsTheObjectUnderTheMouse()
    {
        var player = new Player("key space");
        // Hovering an object swaps in its highlight material, and moving to another object
        // restores the first one's normal material.
        Assert.Equal("material: knife highlight\n", player.Do("hover knife"));
        InOrder(player.Do("hover bucket"), "material: knife normal", "material: bucket highlight");
    }
}
