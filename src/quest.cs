/*
 * Exposes Click, which hides the object carrying this script.
 */
using UnityEngine;

public class quest : MonoBehaviour
{
    
    public void Click()
    {
        gameObject.SetActive(false);
    }
}
