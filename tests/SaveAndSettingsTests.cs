/*
 * Checks how GameManager saves to PlayerPrefs and how the settings panel switches language. Values
 * written through the setters must come back through LoadAllInGameManager after Scene.Restart, and
 * coins read 0 until that load runs. Old keys set before a fresh start (Coins, AddFree and a third
 * flag) are converted on the first start. Adding Actions_IAP_2018 for a frame wipes the saved
 * progress. The settings test checks the dropdown index against the saved value and the lookup of
 * a missing key.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The save and its old-save rules, the language settings.</summary>
public class SaveAndSettingsTests
{
    [Fact]
    public void FirstStartKeepsTheDefaultItemsAndTheKnife()
    {
        Scene.FreshInstall();
        new Scene();
        Host.Frame();
        // A fresh start saves the three default items joined by slashes, with no leading slash,
        // and the first weapon as the only personal weapon.
        Assert.Equal("HM_Liquid/HM_Egg1/HM_Weapon1", GameManager.GetCurrentBuyItems());
        Assert.Equal("HM_Weapon1", GameManager.GetPersonalWeapons());
    }

    [Fact]
    public void SettersSaveWhatTheNextStartLoads()
    {
        Scene.FreshInstall();
        GameManager.AddCoins(30);
        GameManager.SetCurrentLevel(4);
        GameManager.SetCurrentName("Ana");
        GameManager.ChangeCurrentLanguage(2, true);
        // Entries are passed with a leading slash and appended to the stored strings. For example,
        // the bought items become the defaults followed by /HM_Egg2.
        GameManager.AddBuyedItem("/HM_Egg2");
        GameManager.AddAccumulatedItem("/HM_Egg3/HM_Egg3");
        GameManager.AddPersonalWeapon("/HM_Weapon2");
        GameManager.AddEggInBowl("/HM_Egg3");
        GameManager.SetUseWeaponAbility(true);
        GameManager.SetHomunculusInGame(true);
        GameManager.SetMisionNotification(true);
        GameManager.SetNewWeaponNotification(true);

        // Restart alone does not reload the save, so coins read 0 until LoadAllInGameManager runs.
        Scene.Restart();
        Assert.Equal(0, GameManager.GetCurrentCoins());
        GameManager.LoadAllInGameManager();

        Assert.Equal(30, GameManager.GetCurrentCoins());
        Assert.Equal(4, GameManager.GetCurrentLevel());
        Assert.Equal("Ana", GameManager.GetCurrentName());
        Assert.Equal(2, GameManager.GetIntValueFromCurrentLanguage());
        Assert.Equal("HM_Liquid/HM_Egg1/HM_Weapon1/HM_Egg2", GameManager.GetCurrentBuyItems());
        Assert.Equal("/HM_Egg3/HM_Egg3", GameManager.GetCurrentAccumulatedItems());
        // The leading slash of the added weapon joins the default: HM_Weapon1/HM_Weapon2.
        Assert.Equal("HM_Weapon1/HM_Weapon2", GameManager.GetPersonalWeapons());
        Assert.Equal("/HM_Egg3", GameManager.GetCurrentEggsInBowl());
        Assert.True(GameManager.GetUseWeaponAbility());
        Assert.True(GameManager.GetHomunculusInGame());
        Assert.True(GameManager.GetMisionNotification());
        Assert.True(GameManager.GetNewWeaponNotification());
    }

    [Fact]
    public void OldSaveHandsOverCoinsOnceAndShowsItsTrophies()
    {
        Scene.FreshInstall();
        // The old Coins value moves into the current coins and the old key is zeroed, so the
        // transfer happens once. After spending 10 and restarting, coins are 30, not 70.
        PlayerPrefs.SetInt("Coins", 40);
        PlayerPrefs.SetInt("AddFree", 1);
        PlayerPrefs.SetInt("Patreon", 1);
        var scene = new Scene();
        Host.Frame();
        Assert.Equal(40, GameManager.GetCurrentCoins());
        Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
        // The old keys also grant HM_Egg5 and keep an AddFree value of 1.
        Assert.True(Items_ParseUtility.CheckCurrentBuyItem("HM_Egg5"));
        Assert.Equal(1, GameManager.AddFreeValue);
        Assert.True(scene.trophies.goldTrophy.activeSelf);
        Assert.True(scene.trophies.blueTrophy.activeSelf);

        GameManager.UseCoins(10);
        Scene.Restart();
        scene = new Scene();
        Host.Frame();
        Assert.Equal(30, GameManager.GetCurrentCoins());
        // The amphibian egg is owned by now, so only the blue trophy shows again.
        Assert.False(scene.trophies.goldTrophy.activeSelf);
        Assert.True(scene.trophies.blueTrophy.activeSelf);
    }

    [Fact]
    public void PurchaseActionsResetTheSave()
    {
        Scene.FreshInstall();
        GameManager.SetCurrentName("Ana");
        GameManager.AddCoins(50);
        GameManager.AddPersonalWeapon("/HM_Weapon2");
        PlayerPrefs.SetInt("Patreon", 1);
        GameManager.AddEggInBowl("/HM_Egg2");
        GameManager.AddCreatureInLocalGame();
        GameManager.SetMisionNotification(true);
        // The component only needs one frame; its reset shows on the next start.
        Scene.Add<Actions_IAP_2018>("IAP_Actions", null);
        Host.Frame();

        Scene.Restart();
        var scene = new Scene();
        Host.Frame();
        // Everything set above is back at its default: empty name, 0 coins, only the first weapon,
        // blue trophy hidden, empty bowl and both flags false.
        Assert.Equal("", GameManager.GetCurrentName());
        Assert.Equal(0, GameManager.GetCurrentCoins());
        Assert.Equal("HM_Weapon1", GameManager.GetPersonalWeapons());
        Assert.False(scene.trophies.blueTrophy.activeSelf);
        Assert.Equal("", GameManager.GetCurrentEggsInBowl());
        Assert.False(GameManager.GetHomunculusInGame());
        Assert.False(GameManager.GetMisionNotification());
    }

    [Fact]
    public void SettingsShowAndSwitchTheLanguage()
    {
        Scene.FreshInstall();
        GameManager.SetCurrentName("Ana");
        GameManager.ChangeCurrentLanguage(2, true);
        var scene = OpeningTests.EnterRoom();
        var dropdown = scene.settings.languageDropdown.GetComponent<Dropdown>();

        scene.gui.ShowConfigCanvas();
        // A saved language of 2 shows as dropdown index 1, and picking index 2 saves 3, so the
        // dropdown sits one below the saved value.
        Assert.Equal(1, dropdown.value);
        dropdown.value = 2;
        scene.settings.LanguageChange();
        Assert.Equal(3, PlayerPrefs.GetInt("currentLanguage"));
        Assert.Equal(new LAN_Russian().ADS_WATCHBTN, GameManager.GetStringFromLanguage("ADS_WATCHBTN"));
        // A missing key returns the @ER: prefix followed by the key rather than throwing.
        Assert.Equal("@ER: NO_SUCH_KEY", GameManager.GetStringFromLanguage("NO_SUCH_KEY"));

        scene.settings.CloseCanvas();
        Assert.False(scene.settings.gameObject.activeSelf);
        Assert.True(scene.touch.CanTouchObjects);
    }
}
