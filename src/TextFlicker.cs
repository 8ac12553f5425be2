using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sits on a Text and blinks a message in it.
/// </summary>
public class TextFlicker : MonoBehaviour
{
    public void StartBlinking(string message)
    {
        this.GetComponent<Text>().text = message;
        this.StartCoroutine(this.Blink());
    }

    /// <summary>
    /// Hides and shows the text three times, one frame each, and ends with it visible.
    /// </summary>
    private IEnumerator Blink()
    {
        Text text = this.GetComponent<Text>();
        for (int index = 0; index < 3; ++index)
        {
            text.enabled = false;
            yield return null;
            text.enabled = true;
            yield return null;
        }
    }
}
