using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Step hint of the guided creation; Creature_Creator_System shows it, hides it and sets its text.
/// </summary>
public class Tutorial_VisualHelp : MonoBehaviour
{
    public Text helpText;

    /// <summary>
    /// Uses a bool rather than a trigger, since the guided loop asks to show it every half second.
    /// </summary>
    public void ShowSystem(bool isShowing)
    {
        GetComponent<Animator>().SetBool("Show", isShowing);
    }

    public void SetNewText(string newText)
    {
        helpText.text = newText;
    }
}
