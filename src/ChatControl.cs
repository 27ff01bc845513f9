/*
 * Base dialogue stepper for the chat boxes: subclasses fill texts in Start and call
 * setMsgBoxContent from Update. The first call shows texts[0] at once, and each later Space press
 * shows the next line. After the last line, the endkey digit closes the box, or Space does when
 * endkey is -1. Closing activates nextscene if ifhavenext is set, otherwise it sets
 * CameraAuthority.flag and UICheck.noUIActive back to true, and then destroys the box.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
[Serializable]
public class Say
{
    public string content;
    /// <summary>
    /// Chooses the portrait: children 1 to 5 of the box are shown only for a matching value, 0
    /// hides them all, and 6 shows children 1, 4 and 5 together.
    /// </summary>
    public int person;
}
public class ChatControl : MonoBehaviour
{

    public MsgBoxControl msgboxctrl;
    public GameObject nextscene;
    //endflag
    public bool ifhavenext;
    protected int index = 0;
    /// <summary>
    /// Key name built from this number closes the box; -1 means Space closes it instead.
    /// </summary>
    public int endkey;
    protected Say[] texts;
    protected void setMsgBoxContent()
    {
        // Index 0 needs no key press, so the first line appears on the first frame the box runs.
        if (index == 0)
        {
            for (int i = 1; i < 6; i++)
            {
                if (i == texts[index].person)
                {
                    transform.GetChild(i).gameObject.SetActive(true);
                }
                else
                {
                    transform.GetChild(i).gameObject.SetActive(false);
                }
            }
            if (texts[index].person == 6)
            {
                transform.GetChild(1).gameObject.SetActive(true);
                transform.GetChild(4).gameObject.SetActive(true);
                transform.GetChild(5).gameObject.SetActive(true);
            }
            msgboxctrl.ShowText(texts[index].content);
            index++;
            return;
        }
        if (index < texts.Length)
        {
            if (Input.GetKeyDown(KeyCode.Space))
            {
                for (int i = 1; i < 6; i++)
                {
                    if (i == texts[index].person)
                    {
                        transform.GetChild(i).gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.GetChild(i).gameObject.SetActive(false);
                    }
                }
                if (texts[index].person == 6)
                {
                    transform.GetChild(1).gameObject.SetActive(true);
                    transform.GetChild(4).gameObject.SetActive(true);
                    transform.GetChild(5).gameObject.SetActive(true);
                }
                msgboxctrl.ShowText(texts[index].content);
                index++;
            }
        }
        else if (index == texts.Length)
        { //按endkey键跳转指定场景
            if (endkey != -1)
            {
                if (Input.GetKeyDown(endkey.ToString()))
                {
                    if (ifhavenext)
                    {
                        nextscene.SetActive(true);
                    }
                    else
                    {
                        CameraAuthority.flag = true;
                        UICheck.noUIActive = true;
                    }
                    Destroy(gameObject);
                }
            }
            else
            {
                if (Input.GetKeyDown(KeyCode.Space))
                {
                    if (ifhavenext)
                    {
                        nextscene.SetActive(true);
                    }
                    else
                    {
                        CameraAuthority.flag = true;
                        UICheck.noUIActive = true;
                    }
                    Destroy(gameObject);
                }
            }

        }
    }
}
