/*
 * Drives a timer panel through its Animator. ShowAndHideSystem fires the Show or Hide trigger,
 * SetBarWidth scales the fill bar, and ShowHelpText shows at most one help tip per show or hide
 * call.
 */
using UnityEngine;
using UnityEngine.UI;

public class Canvas_Timer : MonoBehaviour
{
    public GameObject fillBar;
    public GameObject helpText;
    private bool haveVisualHelp;

    public enum HelpTips
    {
        HammerHelp,SyringeHelp
    }

    public void ShowHelpText(HelpTips helpTextEnum)
    {
        // haveVisualHelp lets only the first tip through until ShowAndHideSystem clears it.
        if (!haveVisualHelp)
        {
            haveVisualHelp = true;
            string r_string = string.Empty;
            switch (helpTextEnum)
            {
                case HelpTips.HammerHelp:
                    r_string = "Tap to use";
                    break;
                case HelpTips.SyringeHelp:
                    r_string = "Tap and Hold to use";
                    break;
            }
            helpText.GetComponent<Text>().text = r_string;
            GetComponent<Animator>().SetTrigger("HelpText");
        }
    }


    public void ShowAndHideSystem(bool isShowing)
    {
        haveVisualHelp = false;
        if (isShowing)
        {
            GetComponent<Animator>().SetTrigger("Show");
        }
        else
        {
            GetComponent<Animator>().SetTrigger("Hide");
        }
    }

    public void SetBarWidth(float nWidth)
    {
        // Only the x scale changes; the Vector2 converts to a Vector3 with z set to 0.
        fillBar.GetComponent<RectTransform>().localScale = new Vector2(nWidth, 1f);
    }
}
