/*
 * Info box that shows its one line each time it is disabled.
 */
using UnityEngine;

public class StarWarUI : MoreUICtrl
{
    private void Start()
    {
        text = "很未来的名字，其实是钱学森在20世纪60年代初完成的。";
    }

    private void OnDisable()
    {
        changetext();
    }
}
