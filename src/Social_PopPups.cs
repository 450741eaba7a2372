/*
 * Shows one of two social pop-up canvases with a Show animation while object touches are blocked.
 * GenericClose plays Hide on whichever canvas is active, waits half a second, then restores
 * touches and deactivates both. The two Go methods open fixed external pages in the browser.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Social_PopPups : MonoBehaviour
{
    [Header("Social")]
    public GameObject fb_Canvas;
    public GameObject tw_Canvas;

    public enum SocialTypes
    {
        twitter, facebook
    }

    public void GoToFACEBOOK()
    {
        Application.OpenURL("https://www.facebook.com/ExampleGameStudio");
    }

    public void GoToTWITTER()
    {
        Application.OpenURL("https://twitter.com/ExampleGameStudio");
    }

    private void Start()
    {
        // Both canvases start hidden, so activeInHierarchy in HideAndCloseRutine reflects only
        // what ShowSocialCanvasByType opened.
        fb_Canvas.SetActive(false);
        tw_Canvas.SetActive(false);
    }

    public void ShowSocialCanvasByType(SocialTypes socialType)
    {
        // Touches stay blocked until GenericClose finishes.
        GameObject.FindWithTag("GameController").GetComponent<TouchInput>().CanTouchObjects = false;
        switch (socialType)
        {
            case SocialTypes.facebook:
                fb_Canvas.SetActive(true);
                fb_Canvas.GetComponent<Animator>().SetTrigger("Show");
                break;

            case SocialTypes.twitter:
                tw_Canvas.SetActive(true);
                tw_Canvas.GetComponent<Animator>().SetTrigger("Show");
                break;
        }
    }

    public void GenericClose()
    {
        StartCoroutine(HideAndCloseRutine());
    }

    IEnumerator HideAndCloseRutine()
    {
        if (fb_Canvas.activeInHierarchy)
        {
            fb_Canvas.GetComponent<Animator>().SetTrigger("Hide");
        }
        if (tw_Canvas.activeInHierarchy)
        {
            tw_Canvas.GetComponent<Animator>().SetTrigger("Hide");
        }
        // The half-second delay lets the Hide animation play before the canvases are deactivated.
        yield return new WaitForSeconds(0.5f);
        GameObject.FindWithTag("GameController").GetComponent<TouchInput>().CanTouchObjects = true;
        fb_Canvas.SetActive(false);
        tw_Canvas.SetActive(false);
    }
}
