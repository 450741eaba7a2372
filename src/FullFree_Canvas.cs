/*
 * Opens and closes a supporter trophy panel. Opening passes false to
 * AudioManager.LowBackgroundMusic, starts this panel's own audio after half a second, sets the
 * animator's Show flag and fills the text for the trophy class. Closing undoes each of these and
 * tells whichever trophy object is still active to exit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FullFree_Canvas : MonoBehaviour
{

    public AudioSource audioSource; //SOUND
    public Animator anim;
    public Text infoText;

    public GameObject blueTrophy;
    public GameObject goldTrophy;

    IEnumerator MusicRutine()
    {
        yield return new WaitForSeconds(.5f);
		// Starts the audio only if it is not already playing, so a second open does not restart
		// it.
		if (!audioSource.isPlaying) {
			audioSource.Play ();
		}
        
    }

    public void ShowAndUpdateText(Interactable_Trophy.EggTrophyClass eggClass)
    {

        GameObject.FindWithTag("GameController").GetComponent<AudioManager>().LowBackgroundMusic(false);

        StartCoroutine(MusicRutine());

        anim.SetBool("Show", true);
        string trophyText = string.Empty;

        // Gold gets its own text; every other class falls back to the blue text.
        if (eggClass == Interactable_Trophy.EggTrophyClass.Gold)
        {
            trophyText = GameManager.GetStringFromLanguage("HM_Patreon_GOLD_TEXT");
        }
        else
        {
			trophyText = GameManager.GetStringFromLanguage ("HM_Patreon_BLUE_TEXT");
        }

        infoText.text = trophyText;
    }

    public void CloseMethod()
    {
        GameObject.FindWithTag("GameController").GetComponent<AudioManager>().LowBackgroundMusic(true);
        // Stops a MusicRutine that is still waiting out its half second, so the audio cannot start
        // after the panel has closed.
        StopAllCoroutines();
        audioSource.Stop ();
        anim.SetBool("Show", false);

		// Both trophies are checked, and null or inactive ones are skipped.
		if (blueTrophy != null && blueTrophy.activeInHierarchy)
		{
			blueTrophy.GetComponent<Interactable_Trophy>().ExitMethod();
		}

		if (goldTrophy != null && goldTrophy.activeInHierarchy)
		{
			goldTrophy.GetComponent<Interactable_Trophy>().ExitMethod();
		}

       
    }
}
