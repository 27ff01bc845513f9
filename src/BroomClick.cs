using UnityEngine;
using Input = UnityEngine.Input;
public class BroomClick : MonoBehaviour
{
    public GameObject objui;
    public GameObject broom;
    public GameObject bgm;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// After the bucket is cut, a click marks the broom as done and skips the info box.
    /// </summary>
    private void OnMouseUpAsButton()
    {
        if (GameAuthority.is_bucket_killed)
        {
            GameAuthority.is_broom_killed = true;
            Debug.Log("step 2");
            bgm.GetComponent<AudioSource>().Play();
            return;
        }
        // Opens the info box only when no other box is open, and claims the UI flag so other
        // clicks are ignored.
        if (UICheck.noUIActive)
        {
            UICheck.noUIActive = false;
            objui.SetActive(true);
        }
    }
}
