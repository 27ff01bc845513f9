/*
 * Knife info box that shows its suggestion text each time it is disabled.
 */
using UnityEngine;

public class KnifeCtrl : MoreUICtrl
{
    private void Start()
    {
        text = "试试用美工刀划一下水桶";
    }
    private void Update()
    {


    }
    
    private void OnDisable()
    {
        changetext();
    }
}
