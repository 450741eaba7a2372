using System;
using UnityEngine;

/// <summary>
/// Plain helper, not a component, for the rewarded ads: at most 3 ads, refilled an hour after the
/// last one was watched, and the more-coins badge, hidden for an hour after the ads window opens.
/// The times are saved in PlayerPrefs as UTC DateTime ticks, so they survive a restart; a missing
/// or unreadable time counts as never.
/// </summary>
public class TimeControl
{
    private const string lastAdsTimeKey = "lastAdsTime";
    private const string lastNotifTimeKey = "lastAdsNotifTime";
    private const int maxAdsAvailable = 3;
    private static readonly TimeSpan waitTime = TimeSpan.FromHours(1);

    /// <summary>
    /// Refills the count to 3 when no ad is left and an hour has passed since the last watched ad
    /// (or none was ever watched); true while an ad is left.
    /// </summary>
    public bool CanViewAds()
    {
        int adsAvailable = GameManager.savePrefabsUtility.GetAdsAvailable();

        if (adsAvailable <= 0 && HasWaitTimePassed(lastAdsTimeKey))
        {
            adsAvailable = maxAdsAvailable;
            GameManager.savePrefabsUtility.SetAdsAvailable(adsAvailable);
        }

        return adsAvailable > 0;
    }

    /// <summary>
    /// Call after each paid reward: saves now as the time of the last watched ad and lowers the
    /// count by one, never below 0.
    /// </summary>
    public void SetLastTime()
    {
        SaveTimeNow(lastAdsTimeKey);

        int adsAvailable = GameManager.savePrefabsUtility.GetAdsAvailable() - 1;
        if (adsAvailable < 0)
        {
            adsAvailable = 0;
        }
        GameManager.savePrefabsUtility.SetAdsAvailable(adsAvailable);
    }

    /// <summary>
    /// Saves now as the time the ads window was last opened.
    /// </summary>
    public void SetLastTimeNotif()
    {
        SaveTimeNow(lastNotifTimeKey);
    }

    /// <summary>
    /// The badge shows while ads can be watched and the ads window has not been opened in the last
    /// hour.
    /// </summary>
    public bool CanViewNotifiAds()
    {
        return CanViewAds() && HasWaitTimePassed(lastNotifTimeKey);
    }

    private void SaveTimeNow(string key)
    {
        PlayerPrefs.SetString(key, DateTime.UtcNow.Ticks.ToString());
    }

    private bool HasWaitTimePassed(string key)
    {
        long savedTicks;
        if (!long.TryParse(PlayerPrefs.GetString(key), out savedTicks))
        {
            return true;
        }

        return DateTime.UtcNow.Ticks - savedTicks >= waitTime.Ticks;
    }
}
