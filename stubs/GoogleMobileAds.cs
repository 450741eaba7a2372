// Stand-in for the mobile ads SDK (GoogleMobileAds.Api, GoogleMobileAds.Common): only what AdScript
// and Ads_unity call. Initialize does nothing; an ad is loaded once LoadAd is called; Show on a
// loaded ad unloads it, then raises (rewarded video) OnAdRewarded and OnAdClosed, or
// (interstitial) OnAdClosed. Nothing is displayed. InterstitialAd.ShowCount lets a test see how
// many interstitials were shown.
using System;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId)
        {
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public Builder AddKeyword(string keyword)
            {
                return this;
            }

            public Builder TagForChildDirectedTreatment(bool tag)
            {
                return this;
            }

            public Builder AddExtra(string key, string value)
            {
                return this;
            }

            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class Reward : EventArgs
    {
        public string Type { get; set; }
        public double Amount { get; set; }
    }

    public class InterstitialAd
    {
        /// <summary>Read-back for tests: interstitials shown since the process started.</summary>
        public static int ShowCount;

        bool loaded;

        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            if (!loaded)
            {
                return;
            }
            loaded = false;
            ShowCount++;
            if (OnAdClosed != null)
            {
                OnAdClosed(this, EventArgs.Empty);
            }
        }

        public void Destroy()
        {
            loaded = false;
        }
    }

    public class RewardBasedVideoAd
    {
        static RewardBasedVideoAd instance;

        bool loaded;

        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;

        public static RewardBasedVideoAd Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new RewardBasedVideoAd();
                }
                return instance;
            }
        }

        // Host.Reset drops the shared instance with the scene, so handlers of an earlier scene's
        // behaviours are not called again.
        internal static void Forget()
        {
            instance = null;
        }

        public void LoadAd(AdRequest request, string adUnitId)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            if (!loaded)
            {
                return;
            }
            loaded = false;
            if (OnAdRewarded != null)
            {
                OnAdRewarded(this, new Reward { Type = "coins", Amount = 5 });
            }
            if (OnAdClosed != null)
            {
                OnAdClosed(this, EventArgs.Empty);
            }
        }
    }
}

namespace GoogleMobileAds.Common
{
    // AdScript only names this namespace in a using; nothing in it is called.
    public static class Placeholder
    {
    }
}
