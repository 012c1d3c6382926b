/*
 * Closes the first screen by hiding its own object and turning on the main canvas; SafeText pairs
 * a UI Text with a string.
 */
using UnityEngine;
using UnityEngine.UI;

public class SafeText
{
    public Text text;
    public string first;

    public SafeText(Text t, string f)
    {
        text = t;
        first = f;
    }
}

public class FirstScreenController : MonoBehaviour
{
    public Canvas mainCanvas;

    public void Close()
    {
        gameObject.SetActive(false);
        mainCanvas.enabled = true;
    }
}
