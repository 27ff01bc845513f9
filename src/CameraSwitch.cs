/*
 * Lets shortcut keys pick one of several Cinemachine virtual cameras, enabling only the chosen one
 * and, when changeAudioListener is set, moving the enabled AudioListener with it. Update polls
 * each camera's key only while CameraAuthority.flag is true, so boxes that clear that flag freeze
 * switching.
 */
using UnityEngine;
using Cinemachine;
public class CameraSwitch : MonoBehaviour
{
    public GameObject[] cameras;
    /// <summary>
    /// Matched to cameras by index; it needs at least as many entries as cameras, since Update
    /// reads shotcuts[i] for every camera.
    /// </summary>
    public string[] shotcuts;
    public bool changeAudioListener;
    public void SwitchCamera(int index)
    {
        for(int i =0;i<cameras.Length;i++){
            if(i!=index){
                if(changeAudioListener){
                    cameras[i].GetComponent<AudioListener>().enabled = false;
                }
                cameras[i].GetComponent<CinemachineVirtualCamera>().enabled = false;
            }
            else{
                if(changeAudioListener){
                    cameras[i].GetComponent<AudioListener>().enabled = true;
                }
                cameras[i].GetComponent<CinemachineVirtualCamera>().enabled = true;
            }
            
        }
    }
    private void Update() {
        for(int i =0;i<cameras.Length;i++){
            if(CameraAuthority.flag && Input.GetKeyUp(shotcuts[i])){
                Debug.Log(shotcuts[i]);
                SwitchCamera(i);
            }

        }
    }
}
