using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The main HUD, the rewarded ads and their limit, the sound.</summary>
public class HudAndAdsTests
{
    /// <summary>Moves a saved TimeControl time an hour back, as if an hour had passed.</summary>
    static void HourPassed(string key) =>
        PlayerPrefs.SetString(key, (long.Parse(PlayerPrefs.GetString(key)) - TimeSpan.FromHours(1).Ticks).ToString());

    [Fact]
    public void HudShowsThePlayerAndHidesMissionsFromLevel12()
    {
        var scene = CreationTests.RoomOfAna();
        GameManager.AddCoins(25);
        GameManager.SetCurrentLevel(11);
        Host.Frame();
        Assert.Equal("Ana", scene.gui.nameHolder.GetComponent<Text>().text);
        Assert.Equal("25", scene.gui.coinsText.GetComponent<Text>().text);
        Assert.Equal("11", scene.gui.levelHolder.GetComponent<Text>().text);
        Assert.True(scene.gui.misionBtn.activeSelf);
        GameManager.SetCurrentLevel(12);
        Host.Frame();
        Assert.False(scene.gui.misionBtn.activeSelf);

        // The settings button hides the panel and opens the canvas; its close button undoes both.
        scene.gui.SetShowStatus(false);
        scene.gui.ShowConfigCanvas();
        Assert.True(scene.settings.gameObject.activeSelf);
        Assert.False(scene.touch.CanTouchObjects);
        Assert.False(scene.mainHUD.GetComponent<Animator>().GetBool("Show"));
        scene.settings.CloseCanvas();
        scene.gui.SetShowStatus(true);
        Assert.True(scene.touch.CanTouchObjects);
        Assert.True(scene.mainHUD.GetComponent<Animator>().GetBool("Show"));
    }

    [Fact]
    public void ThreeAdsPayTenThenFiveThenWaitAnHour()
    {
        var scene = CreationTests.RoomOfAna();
        Host.Frame();
        Assert.Equal("3", scene.gui.texAdsAvailables.text);

        scene.gui.MoreCoinsBtn();
        Assert.Equal("10", scene.adsPopup.textCoinsReward.text);
        scene.adsPopup.WatchVideo();
        Host.Run(1f);
        Assert.Equal(10, GameManager.GetCurrentCoins());
        Assert.Equal("2", scene.gui.texAdsAvailables.text);
        Assert.False(scene.adsPopup.gameObject.activeSelf);
        Assert.True(scene.touch.CanTouchObjects);

        scene.gui.MoreCoinsBtn();
        Assert.Equal("5", scene.adsPopup.textCoinsReward.text);
        scene.adsPopup.WatchVideo();
        Host.Run(1f);
        Assert.Equal(15, GameManager.GetCurrentCoins());

        scene.gui.MoreCoinsBtn();
        scene.adsPopup.WatchVideo();
        Host.Run(1f);
        Assert.Equal(20, GameManager.GetCurrentCoins());
        Assert.False(scene.gui.moreCoinsBtn.activeSelf);
        Assert.False(GameManager.timeUtility.CanViewAds());

        HourPassed("lastAdsTime");
        Host.Run(0.1f);
        Assert.True(scene.gui.moreCoinsBtn.activeSelf);
        Assert.Equal("3", scene.gui.texAdsAvailables.text);
    }

    [Fact]
    public void BadgeHidesForAnHourAfterTheAdsWindowOpens()
    {
        var scene = CreationTests.RoomOfAna();
        Host.Frame();
        Assert.True(scene.gui.notifMoreCoins.activeSelf);
        scene.gui.MoreCoinsBtn();
        scene.adsPopup.GenericClose();
        Host.Run(1f);
        Assert.False(scene.gui.notifMoreCoins.activeSelf);
        Assert.True(scene.gui.moreCoinsBtn.activeSelf);
        HourPassed("lastAdsNotifTime");
        Host.Frame();
        Assert.True(scene.gui.notifMoreCoins.activeSelf);
    }

    [Fact]
    public void AmbientPlaysWhileMusicIsOnAndDucksForTrophyPanels()
    {
        Scene.FreshInstall();
        var scene = new Scene();
        Host.Frame();
        AudioSource ambient = scene.audio.GetComponents<AudioSource>()[0];
        ambient.clip = new AudioClip();
        Host.Frame();
        Assert.True(ambient.isPlaying);

        var panel = Scene.Add<FullFree_Canvas>("FullFree", scene.root.transform);
        panel.audioSource = panel.gameObject.AddComponent<AudioSource>();
        panel.anim = panel.gameObject.AddComponent<Animator>();
        panel.infoText = Scene.Label("Info", panel.transform);
        panel.ShowAndUpdateText(Interactable_Trophy.EggTrophyClass.Gold);
        Assert.Equal(0.1f, ambient.volume);
        Assert.Equal(GameManager.GetStringFromLanguage("HM_Patreon_GOLD_TEXT"), panel.infoText.text);
        panel.CloseMethod();
        Assert.Equal(0.35f, ambient.volume);

        GameManager.SetMusicSound(false);
        Host.Frame();
        Assert.False(ambient.isPlaying);
    }
}
