/*
 * Ten seconds after it starts, it forces the opening view. It clears CameraAuthority.flag, enables
 * virtual camera 0 and disables 1 to 3, plays the music and hides the first two characters. It
 * then claims the UI lock, opens the wake-up dialogue and destroys itself so this runs once.
 * cameras needs four entries and characters two.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Cinemachine;
public class UIAwakeShow : MonoBehaviour
{
    float entertime = 10f;
    public GameObject[] cameras;
    public GameObject[] characters;
    public GameObject bgm;
    private float timer;
    public GameObject uiAwake;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if(timer < entertime)
        {
            timer+=Time.deltaTime;
        }else
        {
            CameraAuthority.flag = false;
            for(int i =1;i<4;i++){
                cameras[i].GetComponent<CinemachineVirtualCamera>().enabled=false;        
            }
            cameras[0].GetComponent<CinemachineVirtualCamera>().enabled=true;
            

            bgm.GetComponent<AudioSource>().Play();
            characters[0].SetActive(false);
            characters[1].SetActive(false);
            UICheck.noUIActive = false;
            uiAwake.SetActive(true);
            Destroy(gameObject);
        }
    }
}
