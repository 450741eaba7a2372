/*
 * Shows an ad offer popup. Enabling it blocks scene touches through TouchInput, plays the "Show"
 * animation and sets the reward label. Closing plays "Hide", then after half a second restores
 * touches and deactivates the popup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Ads_PopPup : MonoBehaviour {

    public Text textCoinsReward;

    [Header("Canvas")]
    public GameObject ads_holder;

    /// <summary>
    /// A plain class rather than a component, so it can be created with new; every call it makes
    /// reads PlayerPrefs directly.
    /// </summary>
    private SaveManager saveman = new SaveManager();

    // Use this for initialization
    private void OnEnable()
    {
        GameObject.FindWithTag("GameController").GetComponent<TouchInput>().CanTouchObjects = false;
        ads_holder.GetComponent<Animator>().SetTrigger("Show");

        // The stored ads counter picks the label: exactly 3 shows 10, and any other value shows 5,
        // including the 0 read for a key never written.
        if (saveman.GetAdsAvailable() == 3)
        {
            textCoinsReward.text = string.Empty + 10;
        }
        else
        {
            textCoinsReward.text = string.Empty + 5;
        }
    }

    public void GenericClose()
    {
        StartCoroutine(HideAndCloseRutine());
    }

    public void WatchVideo()
    {
        Debug.Log("ver video");

        // The close coroutine runs up to its first yield right here, so "Hide" is triggered before
        // the rewarded ad is requested.
        GenericClose();
        GameObject.FindWithTag("GameController").GetComponent<Ads_unity>().ShowRewardedAd();
    }

    IEnumerator HideAndCloseRutine()
    {
        ads_holder.GetComponent<Animator>().SetTrigger("Hide");

        yield return new WaitForSeconds(0.5f);
        GameObject.FindWithTag("GameController").GetComponent<TouchInput>().CanTouchObjects = true;
        gameObject.SetActive(false);
    }
}
