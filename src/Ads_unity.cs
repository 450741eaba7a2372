/*
 * Offers two rewarded-ad paths, and both grant coins and record a time through
 * GameManager.timeUtility. Unity Ads is used with a result callback when GetAdsAvailable returns
 * 3; otherwise an AdMob rewarded video is used. The AdMob video is requested at start and
 * requested again after each reward or close.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;

public class Ads_unity : MonoBehaviour
{
    private RewardBasedVideoAd rewardBasedVideo;
    private SaveManager saveman = new SaveManager();

    private void Start()
    {
        string appId = "YOUR_ADMOB_APP_ID";
        MobileAds.Initialize(appId);

        this.rewardBasedVideo = RewardBasedVideoAd.Instance;

        this.RequestRewardBasedVideo();
        rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
    }

    public void ShowSimpleAd()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }

    public void ShowRewardedAd()
    {
        // Only the value 3 selects the Unity Ads path, and any other value falls through to the
        // AdMob video; if the chosen ad is not ready, nothing happens.
        if (saveman.GetAdsAvailable() == 3)
        {
            if (Advertisement.IsReady())
            {
                ShowOptions options = new ShowOptions
                {
                    resultCallback = HandleShowResult
                };
                Advertisement.Show(null, options);
            }
        }
        else
        {
            UserOptToWatchAd();
        }
    }

    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            // A finished Unity ad grants 10 coins, while skipped or failed results grant nothing.
            case ShowResult.Finished:
                GameManager.AddCoins(10);
                GameManager.timeUtility.SetLastTime();
                break;
            case ShowResult.Skipped:
                break;
            case ShowResult.Failed:
                break;
        }
    }

    private void UserOptToWatchAd()
    {
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }
    }

    private void RequestRewardBasedVideo()
    {
        string adUnitId = "YOUR_ADMOB_REWARDED_AD_UNIT_ID";
        AdRequest request = new AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(request, adUnitId);
    }
    
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;
        MonoBehaviour.print("HandleRewardBasedVideoRewarded event received for " + amount.ToString() + " " + type);
        // The AdMob reward grants a fixed 5 coins whatever amount and type args report; those
        // values are only printed.
        GameManager.AddCoins(5);
        GameManager.timeUtility.SetLastTime();
        RequestRewardBasedVideo();
    }

    public void HandleRewardBasedVideoClosed(object sender, System.EventArgs args)
    {
        RequestRewardBasedVideo();
    }
}
