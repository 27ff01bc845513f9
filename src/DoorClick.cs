/*
 * Door click with two outcomes. Once GameAuthority.is_broom_killed is set, a click plays the
 * sound, disables every listed Camera and starts a timer that loads the classroom scene after 30
 * seconds. Before that, a click opens the door's info box only when no other box holds the UI
 * lock.
 */
using UnityEngine;
using Input = UnityEngine.Input;
using UnityEngine.SceneManagement;
public class DoorClick : MonoBehaviour
{
     public GameObject objui;
    public GameObject door;
    public GameObject bgm;
    public GameObject[] cameras;
    bool succ;
    float timer;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if(succ){
            timer+= Time.deltaTime;
            if(timer >= 30f){
                SceneManager.LoadScene("classroom");
            }
        }

    }
    private void OnMouseUpAsButton()
    {
        if (GameAuthority.is_broom_killed)
        {
            Debug.Log("step 3");
            bgm.GetComponent<AudioSource>().Play();
            succ = true;
            for(int i =0;i<cameras.Length;i++){
                cameras[i].GetComponent<Camera>().enabled=false;
            }
            return;
        }
        if(UICheck.noUIActive)
        {
            UICheck.noUIActive = false;
            objui.SetActive(true);
        }
    }
}
