using System.IO;
using System.Linq;
using CutScene;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the example host afresh, as the game starts, and types commands into it as a player would.</summary>
public class Player
{
    public static string[] Spaces(int count) => Enumerable.Repeat("key space", count).ToArray();

    // The Toilet is loaded and its wake dialog read and closed.
    public static readonly string[] Awake = ["key space", "wait 11", .. Spaces(4)];
    // The paper, UI2Ctrl, TeacherUI and the notice are through: the glasses dialog is open.
    public static readonly string[] Glass = [.. Awake, "click paper", "key space", "click paper", "key space", .. Spaces(4), "key 3", .. Spaces(2), "wait 3", "wait 31"];
    public static readonly string[] Classroom = [.. Glass, "key space", "key 2", "drag knife bucket", .. Spaces(2), "key 1", "click broom", "click door", "wait 31"];
    // Both classroom dialogs are read and closed, and the classroom's wake-up has passed.
    public static readonly string[] Seated = [.. Classroom, .. Spaces(17), "wait 10"];

    readonly StringWriter screen = new StringWriter();
    readonly Host host;

    public Player(params string[] commands)
    {
        GameAuthority.is_bucket_killed = GameAuthority.is_broom_killed = false;
        UICheck.noUIActive = CameraAuthority.flag = true;
        CutBack.instance = null;
        host = new Host(screen);
        Do(commands);
    }

    /// <summary>What the screen printed for these commands.</summary>
    public string Do(params string[] commands)
    {
        screen.GetStringBuilder().Clear();
        foreach (var command in commands) host.Run(command);
        return screen.ToString();
    }

    public static void InOrder(string printed, params string[] parts)
    {
        var at = 0;
        foreach (var part in parts)
        {
            at = printed.IndexOf(part, at, System.StringComparison.Ordinal);
            Assert.True(at >= 0, $"'{part}' missing in order from:\n{printed}");
        }
    }
}
