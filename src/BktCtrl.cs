/*
 * Bucket info box: while the bucket is cut it rewrites the cut message every frame, otherwise
 * disabling it shows the out-of-reach text.
 */
using UnityEngine;

public class BktCtrl : MoreUICtrl
{
    private void Start()
    {
        text = "能摸到它，但是太远了，使不上劲！";
    }
    private void Update()
    {
        if (GameAuthority.is_bucket_killed)
        {
            msgbox.ShowText("水桶被美工刀割破了");
        }
    }
     private void OnDisable()
    {
        if (!GameAuthority.is_bucket_killed)
            changetext();
    }
}
