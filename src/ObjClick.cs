using UnityEngine;

public class ObjClick : MonoBehaviour
{
    public GameObject objui;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Opens the box only when no other box is open, and claims the lock at once.
    /// </summary>
    private void OnMouseUpAsButton()
    {
        Debug.Log("enter function");
        if(UICheck.noUIActive)
        {
            UICheck.noUIActive = false;
            objui.SetActive(true);
        }
        
    }

}
