using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

/// <summary>The level up and its popup, and the interstitial of every third creature.</summary>
public class LevelTests
{
    [Fact]
    public void FirstCreatureRaisesLevelZeroToOneOnceWithItsRewards()
    {
        var scene = CreationTests.RoomOfAna();
        int coins = GameManager.GetCurrentCoins();
        GameManager.AddNewCreatureToList();
        Host.Run(0.2f);

        Assert.Equal(1, GameManager.GetCurrentLevel());
        Assert.True(scene.levelUp.gameObject.activeSelf);
        Assert.Equal("1", scene.levelUp.levelText.text);
        Assert.Equal(GameManager.GetStringFromLanguage("LEVELUP_TITLE"), scene.levelUp.titleText.text);
        Assert.Equal(new[] { "REWARD1_1", "REWARD1_2", "REWARD1_3" }.Select(GameManager.GetStringFromLanguage), scene.levelUp.rewardsText.text.Split('\n'));
        Assert.Equal(coins + 10, GameManager.GetCurrentCoins());
        Assert.Equal(1, PlayerPrefs.GetInt("currentLevel"));
        Assert.Equal(1, PlayerPrefs.GetInt("misionNotification"));
        Assert.True(scene.checklist.checkListAnimator.GetBool("Highlight"));
        Assert.True(scene.moveHelper.gameObject.activeSelf);

        // Level 2 needs three creatures: nothing more happens, and setting the popup again grants nothing.
        scene.levelUp.CloseMethod();
        scene.levelUp.gameObject.SetActive(true);
        scene.levelUp.SetNewValues(1);
        Host.Run(3f);
        Assert.Equal(1, GameManager.GetCurrentLevel());
        Assert.Equal(coins + 10, GameManager.GetCurrentCoins());
    }

    [Fact]
    public void TheLevelTwelvePopupShowsItsRewardInEachLanguage()
    {
        var scene = CreationTests.RoomOfAna();
        scene.levelUp.gameObject.SetActive(true);
        foreach (int language in new[] { 1, 2, 3 })
        {
            GameManager.ChangeCurrentLanguage(language, true);
            scene.levelUp.SetNewValues(12);
            Assert.DoesNotContain("@ER", scene.levelUp.rewardsText.text);
        }
    }

    /// <summary>Hatches an egg as the creator does once the cure band is on it.</summary>
    static void Hatch(Scene scene)
    {
        var egg = Object.Instantiate((GameObject)Resources.Load("Prefabs/Eggs/HM_Egg1"), scene.creator.currentEggPosition.transform.position, Quaternion.identity);
        Host.Frame();
        scene.warmUp.StartCounter(2, egg, 1);
        Host.Run(1.1f);
    }

    [Fact]
    public void EveryThirdCreatureShowsALoadedInterstitialFourSecondsLater()
    {
        var scene = CreationTests.RoomOfAna();
        int shown = InterstitialAd.ShowCount;
        GameManager.AddNewCreatureToList();
        GameManager.AddNewCreatureToList();
        Hatch(scene);
        Assert.Equal(3, GameManager.GetCreaturesCount());
        Host.Run(3.8f);
        Assert.Equal(shown, InterstitialAd.ShowCount);
        Host.Run(0.3f);
        Assert.Equal(shown + 1, InterstitialAd.ShowCount);

        // The closed ad was replaced by a new loaded one, which the sixth creature shows.
        GameManager.AddNewCreatureToList();
        GameManager.AddNewCreatureToList();
        Hatch(scene);
        Host.Run(4.1f);
        Assert.Equal(shown + 2, InterstitialAd.ShowCount);
    }

    [Fact]
    public void NoInterstitialWhenAdsAreBoughtOff()
    {
        var scene = CreationTests.RoomOfAna();
        GameManager.AddFreeValue = 1;
        int shown = InterstitialAd.ShowCount;
        GameManager.AddNewCreatureToList();
        GameManager.AddNewCreatureToList();
        Hatch(scene);
        Host.Run(5f);
        Assert.Equal(3, GameManager.GetCreaturesCount());
        Assert.Equal(shown, InterstitialAd.ShowCount);
    }
}
