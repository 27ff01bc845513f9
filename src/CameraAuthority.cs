/// <summary>
/// Shared flag; CameraSwitch changes cameras by shortcut key only while it is true.
/// </summary>
public class CameraAuthority
{
    public static bool flag = true;
}
