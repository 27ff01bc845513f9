/*
 * Plays the classroom through the Player's command lists and checks what the screen prints. The
 * tests cover the two opening dialogs and the wake-up, the notes' hint text, the leave slip's
 * accept and reject, the cutscenes' timing and contents, the two buttons, and a captions file that
 * cannot be found. Most tests start from Seated and match printed lines in order with InOrder or
 * look for single lines; some also read the static lock flags UICheck.noUIActive and
 * CameraAuthority.flag, which the Player constructor resets to true.
 */
using CutScene;
using UnityEngine;
using Xunit;
using static Player;

public class ClassroomTests
{
    [Fact]
    public void EnteringTheClassroomRunsBothDialogsAndTheWakeUp()
    {
        var player = new Player(Classroom);
        // Seven spaces read through class1 to the bell line and the teacher's order.
        InOrder(player.Do(Spaces(7)), "text: 上课铃响了", "text: 你去擦擦手坐下吧");
        InOrder(player.Do("key space"), "shown: class2", "hidden: class1", "text: （坐下）");
        InOrder(player.Do(Spaces(6)), "hidden: teacher", "shown: student", "shown: classmate", "shown: portrait5", "text: 。。。。。。");
        player.Do(Spaces(2));
        // Both flags are cleared so the closing space can be seen to set them back.
        UICheck.noUIActive = CameraAuthority.flag = false;
        Assert.Contains("hidden: class2", player.Do("key space"));
        Assert.True(UICheck.noUIActive && CameraAuthority.flag);
        // The classroom's wake-up plays its sound within ten seconds and leaves the camera lock
        // open.
        Assert.Contains("sound: classsound", player.Do("wait 10"));
        Assert.True(CameraAuthority.flag);
    }

    [Fact]
    public void NotesLeaveTheirTextInTheHintBar()
    {
        var player = new Player(Seated);
        InOrder(player.Do("click starwar", "key space"), "shown: starwarbox", "hidden: starwarbox", "text: 很未来的名字");
        InOrder(player.Do("click paris", "key space"), "shown: parisbox", "hidden: parisbox", "text: 孤独的说明书");
    }

    [Fact]
    public void LeaveSlipAcceptLoadsTheCutsceneAndRejectGivesTheLocksBack()
    {
        var player = new Player(Seated);
        var general = Host.Find("general").GetComponent<GeneralCtrl>();
        Assert.Contains("text: 这是前座的请假条", player.Do("click note"));
        InOrder(player.Do("key space"), "text: 选择接受", "shown: accept", "shown: reject");
        // ifaccept is set first so the reject button can be seen to clear it.
        general.ifaccept = true;
        Assert.Contains("hidden: noteui", player.Do("button reject"));
        Assert.False(general.ifaccept);
        Assert.True(UICheck.noUIActive && CameraAuthority.flag);

        // A fresh player is needed because reject has closed the note; this one opens it again
        // before pressing accept.
        player = new Player([.. Seated, "click note", "key space"]);
        general = Host.Find("general").GetComponent<GeneralCtrl>();
        Assert.Contains("scene: VedioScene3", player.Do("button accept"));
        Assert.True(general.ifaccept);
    }

    [Fact]
    public void CrumbleAndPoemLoadTheirCutscenesOnTime()
    {
        var player = new Player(Seated);
        // Crumble must load its cutscene between 2.9 and 3.1 seconds after the click, and poem
        // between 4.9 and 5.1.
        Assert.DoesNotContain("scene", player.Do("click crumble", "wait 2.9"));
        Assert.Contains("scene: VedioScene2", player.Do("wait 0.2"));
        player = new Player(Seated);
        Assert.DoesNotContain("scene", player.Do("click poem", "wait 4.9"));
        Assert.Contains("scene: VedioScene1", player.Do("wait 0.2"));
    }

    [Fact]
    public void TeacherAndQuestButtons()
    {
        var player = new Player(Seated);
        Assert.Contains("log: 你触碰了老师", player.Do("button teacher"));
        Assert.Contains("hidden: quest", player.Do("button quest"));
    }

    [Fact]
    public void CutscenePlaysItsVideoAndCaptionsThenLoadsTheFirstScene()
    {
        var player = new Player(Seated);
        InOrder(player.Do("click poem", "wait 5.1"), "scene: VedioScene1", "video: video", "text: The screen goes dark.");
        InOrder(player.Do(Spaces(3)), "text: Someone is walking away.", "text: The end of the day.", "animation: captions leave");
        // After the five-second video the Start scene builds a fresh cutback, yet the kept
        // instance stays the same and only one cutback object is left.
        var cut = CutBack.instance;
        Assert.Contains("scene: Start", player.Do("wait 5"));
        player.Do("wait 0.1");
        Assert.Same(cut, CutBack.instance);
        Assert.Single(Engine.objects, o => o.name == "cutback");
    }

    [Fact]
    public void CaptionsWithoutTheirFileLogTheErrorAndStop()
    {
        var player = new Player(Seated);
        var build = Engine.scenes["VedioScene2"];
        // The wrapper renames the file after the scene is built but before Load activates it, so
        // the captions script reads the missing name from its first message.
        Engine.scenes["VedioScene2"] = () =>
        {
            build();
            Host.Find("captions").GetComponent<TextSwitcher>().fileName = "missing";
        };
        Assert.Contains("error: File not found in Resources folder: missing", player.Do("click crumble", "wait 3.2"));
        // Once the error is logged, the captions print nothing more.
        Assert.Equal("", player.Do(Spaces(4)));
    }
}
