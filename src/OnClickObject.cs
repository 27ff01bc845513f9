/*
 * Exposes OnClick, which only writes a log line.
 */
using UnityEngine;

public class OnClickObject : MonoBehaviour
{
    public void OnClick()
    {
        Debug.Log("你触碰了老师");
    }
}
