/*
 * Ten seconds after it starts, it enables virtual camera 0 and disables any others, plays the
 * music, hides every listed character and destroys itself. An empty cameras array skips the camera
 * step. It clears CameraAuthority.flag and sets it true again in the same frame, so shortcut
 * switching stays available. It opens no dialogue and leaves the UI lock alone.
 */
using System;
using UnityEngine;
using Cinemachine;
using Random = UnityEngine.Random;
public class UIAwakeShow_Classroom : MonoBehaviour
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
            if (cameras.Length != 0) {
                cameras[0].GetComponent<CinemachineVirtualCamera>().enabled = true;
                for (int i = 1; i < cameras.Length; i++)
                    cameras[i].GetComponent<CinemachineVirtualCamera>().enabled = false;
            }
            bgm.GetComponent<AudioSource>().Play();
            for (int i = 0; i < characters.Length; i++)
            {
                characters[i].SetActive(false);
            }
            CameraAuthority.flag = true;
            Destroy(gameObject);
        }
    }
}
