/*
 * Static progress flags: broom clicks act on the bucket flag, and door clicks on the broom flag.
 */
using UnityEngine;
public class GameAuthority
{
    public static bool is_bucket_killed = false;
    public static bool is_broom_killed = false;


}
