using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;
public class PlayVideo : MonoBehaviour
{
    public VideoPlayer videoPlayer; // Video Player component attached to the GameObject
    public string sceneToLoad; // Name of the scene to load when the video finishes

    void Start()
    {
        // Subscribe before Play so the end event is not missed; the handler loads sceneToLoad.
        videoPlayer.loopPointReached += OnVideoFinished; // Add event listener for when the video finishes
        videoPlayer.Play(); // Start playing the video
    }

    // Event handler for when the video finishes
    void OnVideoFinished(VideoPlayer vp)
    {
        // Load the scene specified by sceneToLoad
        SceneManager.LoadScene(sceneToLoad);
    }
}
