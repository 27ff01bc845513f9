using UnityEngine;

/// <summary>
/// Once the bucket is cut, the door's message box shows the broom hint every frame.
/// </summary>
public class DoorCtrl : MonoBehaviour
{
    public MsgBoxControl msgbox;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (GameAuthority.is_bucket_killed)
        {
            msgbox.ShowText("试着先推开扫帚");
        }

    }

}
