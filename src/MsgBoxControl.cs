using UnityEngine;

public class MsgBoxControl : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }
    /// <summary>
    /// Child 0 must carry a TMP_Text.
    /// </summary>
    public void ShowText(string content)
    {
        transform.GetChild(0).GetComponent<TMPro.TMP_Text>().text = content;
    }
}
