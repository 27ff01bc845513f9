using System;
using UnityEngine;
using TMPro;
using Random = UnityEngine.Random;

public class TextSwitcher : MonoBehaviour
{
    /// <summary>
    /// One entry per line of the Resources text file.
    /// </summary>
    private string[] textArray; // Array to store text data
    private int currentIndex; // Index of the currently displayed text
    public TextMeshProUGUI displayText; // Reference to the UI text component
    public string fileName; // Name of the file to read from Resources folder
    void Start()
    {
        Debug.Log(gameObject.name);
        // Each failed check disables the component so Update never runs with no data.
        if (displayText == null)
        {
            Debug.LogError("TextSwitcher has no Text component to display messages on.");
            enabled = false;
            return;
        }
        // Load text file from Resources folder
        TextAsset textFile = Resources.Load<TextAsset>(fileName);
        if (textFile == null)
        {
            Debug.LogError("File not found in Resources folder: " + fileName);
            enabled = false;
            return;
        }

        // Split text file into lines
        textArray = textFile.text.Split('\n');
        // Split always returns at least one element, so this check never fires; an empty file
        // gives one empty line.
        if (textArray.Length == 0)
        {
            Debug.LogError("No text found in file: " + fileName);
            enabled = false;
            return;
        }
        // Display the first message initially
        displayText.text = textArray[currentIndex];
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            // When past the last line, each further Space plays "leave" again; the Animator must
            // have that state.
            currentIndex++;
            if (currentIndex >= textArray.Length)
            {
                Debug.Log("animation played");
                GetComponent<Animator>().Play("leave");
            }
            else
            {
                displayText.text = textArray[currentIndex];
            }
        }
    }
}
