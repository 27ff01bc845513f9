/*
 * Info box that shows its one line each time it is disabled.
 */
using UnityEngine;

public class ParisSolidUI : MoreUICtrl
{
    private void Start()
    {
        text = "孤独的说明书";
    }

    private void OnDisable()
    {
        changetext();
    }
}
