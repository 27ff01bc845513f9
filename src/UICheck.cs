/*
 * Global UI lock, true while no box is open; click handlers claim it before opening one.
 */
using UnityEngine;

public class UICheck
{
    public static bool noUIActive = true;
}
