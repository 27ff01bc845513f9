using UnityEngine;
using UnityEngine.SceneManagement;
public class UIClose2Next : MonoBehaviour
{
    public bool condition;
    public GameObject nextscene;
    /// <summary>
    /// The follow-up scene opens at most once per component.
    /// </summary>
    private bool isfirst = true;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetKeyDown(KeyCode.Space))
        {
            // The first close after condition is set opens nextscene and keeps the locks held;
            // later closes release them.
            if(isfirst && condition){
                nextscene.SetActive(true);
                isfirst = false;
            }else{
         
            CameraAuthority.flag = true;
            UICheck.noUIActive = true;
            }
            gameObject.SetActive(false);
        }   
    }
}
