using UnityEngine;

/// <summary>
/// Holds choice flags; CrumblevUI sets ifaccept.
/// </summary>
public class GeneralCtrl : MonoBehaviour
{
    public bool pickcrumble;
    public bool ifaccept;
    private int cnt;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
