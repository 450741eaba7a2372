/*
 * Keeps one AdMob interstitial loaded. Start initializes the SDK and requests an ad, and the close
 * event requests a fresh one through SendRequest. Showing always goes through a loaded check,
 * either at once or after a delay.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;


public class AdScript : MonoBehaviour
{
    private InterstitialAd interstitial;


    // Use this for initialization
    public void Start()
    {
        string appId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
        MobileAds.Initialize(appId);

        RequestInterstitial();
    }

    public void showInterstitialAd()
    {
        // If no ad has finished loading, nothing is shown and only a log line is written.
        if (interstitial.IsLoaded()) 
        {
            interstitial.Show();
            Debug.Log("SHOW AD XXX");
        }
        else
            Debug.Log("NO MOSTRO ADS");

    }

    private void RequestInterstitial()
    {
        string adUnitId_default = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID"; //Actual AD id interstitial

        // Releases the previous interstitial before a new one replaces it.
        if (interstitial != null)
        {
            interstitial.Destroy();
        }
        this.interstitial = new InterstitialAd(adUnitId_default);
        interstitial.OnAdClosed += Interstitial_OnAdClosed;
        interstitial.LoadAd(this.CreateAdRequest());
    }

    private void Interstitial_OnAdClosed(object sender, System.EventArgs e)
    {
        SendRequest();
    }

    public void ShowIntersitialAdButton()
    {
        Debug.Log("Hola!");
        // Invoke finds the method by its name string, so renaming showInterstitialAd silently
        // breaks this call; the ad is shown 4 seconds after the button press.
        Invoke("showInterstitialAd", 4);

    }

    private AdRequest CreateAdRequest()
    {
        return new AdRequest.Builder()
            .AddKeyword("game")
            .TagForChildDirectedTreatment(false)
            .AddExtra("color_bg", "9B30FF")
            .Build();
    }

    public void SendRequest()
    {
        RequestInterstitial();
    }

}
