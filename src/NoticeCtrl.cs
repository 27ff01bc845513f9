/*
 * Enabling it releases the UI lock and camera switching. About 30 seconds later it takes both
 * back, activates nextscene and destroys itself.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class NoticeCtrl : MonoBehaviour
{
    public GameObject nextscene;
    private float timer;
    float timelimit = 30f;
    void Start()
    {
    }

    void Update()
    {
        if(timer > timelimit){
            CameraAuthority.flag = false;
            UICheck.noUIActive = false;
            //展示眼镜视角
            nextscene.SetActive(true);
            Destroy(gameObject);
        }
        timer+=Time.deltaTime;
    }
    private void OnEnable() {
        CameraAuthority.flag = true;
        UICheck.noUIActive = true;
    }
}
