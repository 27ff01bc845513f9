/*
 * Base for one-line info boxes: subclasses set text, and changetext writes it to msgbox.
 */
using TMPro;
using UnityEngine;
public class MoreUICtrl : MonoBehaviour
{
    protected int cnt;
    protected string text;
    public MsgBoxControl msgbox;
    protected void changetext()
    {
        msgbox.ShowText(text);
    }
}
