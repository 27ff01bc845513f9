using UnityEngine;


/// <summary>
/// The knife is dragged onto the bucket to cut it, and a plain click opens its info box.
/// </summary>
public class knifeClick : MonoBehaviour
{
    public GameObject knifeui;
    public GameObject bucket;
    public GameObject bgm;
    public GameObject nextscene;

    private bool isDrag;
    private Vector3 depth;
    private Vector3 offset;
    private Vector3 originPos;
    // Start is called before the first frame update
    void Start()
    {
        originPos = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        // Snaps back home whenever it is not being dragged, so a drop never leaves it in a new
        // place.
        if (!isDrag)
        {
            transform.position = originPos;
        }


    }
    private void OnMouseDown()
    {
        // Keeps the object's screen depth so the drag stays in the same plane facing the camera.
        depth = Camera.main.WorldToScreenPoint(transform.position);
        Vector3 v3 = Input.mousePosition;//1、获取鼠标点击的像素点
        v3 = new Vector3(v3.x, v3.y, depth.z);
        // Offset from the grab point, so the object does not jump to its centre under the cursor.
        offset = transform.position - Camera.main.ScreenToWorldPoint(v3);//2、getmousepos是UV点，转换成worldpos。3、得到点击点和物体中心的偏移量。
    }

    private void OnMouseDrag()
    {
        isDrag = true;
        Vector3 v3 = Input.mousePosition;//1、获取鼠标点击的像素点
        v3 = new Vector3(v3.x, v3.y, depth.z);
        transform.position = Camera.main.ScreenToWorldPoint(v3) + offset;//3、用得到的偏移量-移动后u点转换为worldpos，结果赋在物体上
        // Cuts once, when the knife comes within 10 units of the bucket on x and y; the flag
        // blocks a repeat.
        if(!GameAuthority.is_bucket_killed && Mathf.Abs(transform.position.x - bucket.transform.position.x) <=10f && Mathf.Abs(transform.position.y - bucket.transform.position.y) <=10f)
        {
            nextscene.SetActive(true); // "桶里的水渐渐流光了...“
            // Holds the UI lock while the bucket dialog is open.
            UICheck.noUIActive = false;
            bgm.GetComponent<AudioSource>().Play();
            GameAuthority.is_bucket_killed = true;
        }
    }
    /// <summary>
    /// Only a click without a drag opens the box, and only when no other box is open; after a drag
    /// this just clears isDrag.
    /// </summary>
    private void OnMouseUpAsButton()
    {
        transform.position = originPos;
        if (!isDrag && UICheck.noUIActive)
        {
            // Claims the UI lock and disables the number-key camera switches while the knife box is open.
            UICheck.noUIActive = false;
            CameraAuthority.flag = false;
            knifeui.SetActive(true);
        }
        else
        {
            isDrag = false;
        }
    }
}
