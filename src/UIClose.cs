using UnityEngine;

public class UIClose : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // Space closes the box and gives the camera keys and object clicks back.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            CameraAuthority.flag = true;
            UICheck.noUIActive = true;
            gameObject.SetActive(false);
        }
    }
}
