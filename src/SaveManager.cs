/*
 * Keeps game progress in Unity PlayerPrefs under fixed string keys, with a getter and setter for
 * each value. Booleans are written as 1 or 0 and read back as true for any value other than 0; a
 * missing key reads as 0 or an empty string. ResetAll writes the starting values, SaveAll copies
 * the live values from the static GameManager into the prefs, and LoadAll pushes stored values
 * back into GameManager and then runs OldItemsLoadUp. The purchase methods change GameManager and
 * the bought-items list directly, and some show trophies through the Trophy_Manager on the
 * GameController object.
 */
using UnityEngine;

public class SaveManager
{

    /// <summary>
    /// Logs the stored values one per line, each read back through its getter.
    /// </summary>
    private void DebugTime()
    {
        Debug.Log("| fxSound : " + GetFxSound());
        Debug.Log("| musicSound : " + GetMusicSound());
        Debug.Log("| currentItemsInUse : " + GetCurrentItemsInUse());
        Debug.Log("| currentEggsInBowl: " + GetCurrentEggsInBowl());
        Debug.Log("| currentName: " + GetCurrentName());
        Debug.Log("| currentBuyItems: " + GetCurrentBuyItems());
        Debug.Log("| personalWeapons: " + GetPersonalWeapons());
        Debug.Log("| accumulatedItems: " + GetAccumulatedItems());
        Debug.Log("| currentLanguage: " + GetCurrentLanguage());
        Debug.Log("| currentLevel: " + GetCurrentLevel());
        Debug.Log("| currentCoins: " + GetCurrentCoins());
        Debug.Log("| creaturesCount: " + GetCreaturesCount());
        Debug.Log("| totalEarnedCoins: " + GetTotalEarnedCoins());
        Debug.Log("| totalUsedCoins: " + GetTotalUsedCoins());
        Debug.Log("| deadCreaturesCount: " + GetDeadCreaturesCount());
        Debug.Log("| totalAdsAvailable: " + GetAdsAvailable());
    }

    void Start()
    {

    }

    //----------------------ADS ANTI SPAM SYSTEM ---------------

    public int GetAdsAvailable()
    {
        // A key never written reads as 0, so until SetAdsAvailable runs, Ads_PopPup shows the
        // 5-coin reward.
        return PlayerPrefs.GetInt("AdsAvailable");
    }

    public void SetAdsAvailable(int adsavailables)
    {
        // This is the counter that Ads_PopPup compares against 3 when it picks its reward label.
        PlayerPrefs.SetInt("AdsAvailable", adsavailables);
    }

    //-------------------- FxSound ---------------------------
    public bool GetFxSound()
    {
        // Only a stored 0 reads as false; a missing key also gives 0, so fx sound reads as off
        // until a value has been saved.
        if (PlayerPrefs.GetInt("fxSound") == 0)
        {
            return false;
        }
        else

            return true;
    }

    public void SetFxSound(bool fxSound)
    {
        if (fxSound)
        {
            PlayerPrefs.SetInt("fxSound", 1);
        }
        else

            PlayerPrefs.SetInt("fxSound", 0);
    }

    //-------------------- MusicSound ---------------------------
    public bool GetMusicSound()
    {
        // Follows the same rule as fx sound: 0 or a missing key reads as off.
        if (PlayerPrefs.GetInt("musicSound") == 0)
        {
            return false;
        }
        else

            return true;
    }

    public void SetMusicSound(bool musicSound)
    {
        if (musicSound)
        {
            PlayerPrefs.SetInt("musicSound", 1);
        }
        else

            PlayerPrefs.SetInt("musicSound", 0);
    }

    //--------------------  currentItemsInUse ---------------------------
    public string GetCurrentItemsInUse()
    {
        // Returns an empty string when the key has never been written; ResetAll stores an empty
        // string here.
        return PlayerPrefs.GetString("currentItemsInUse");
    }

    public void SetCurrentItemsInUse(string currentItemsInUse)
    {
        PlayerPrefs.SetString("currentItemsInUse", currentItemsInUse);
    }

    //-------------------- currentEggsInBowl ---------------------------
    public string GetCurrentEggsInBowl()
    {
        return PlayerPrefs.GetString("currentEggsInBowl");
    }

    public void SetCurrentEggsInBowl(string currentEggsInBowl)
    {
        PlayerPrefs.SetString("currentEggsInBowl", currentEggsInBowl);
    }

    //-------------------- currentName ---------------------------
    public string GetCurrentName()
    {
        return PlayerPrefs.GetString("currentName");
    }

    public void SetCurrentName(string currentName)
    {
        PlayerPrefs.SetString("currentName", currentName);
    }

    //-------------------- currentBuyItems ---------------------------
    public string GetCurrentBuyItems()
    {
        // Holds a slash-separated list of item names, such as the ResetAll default.
        return PlayerPrefs.GetString("currentBuyItems");
    }

    public void SetCurrentBuyItems(string currentBuyItems)
    {
        PlayerPrefs.SetString("currentBuyItems", currentBuyItems);
    }

    //-------------------- personalWeapons ---------------------------
    public string GetPersonalWeapons()
    {
        // ResetAll seeds this with HM_Weapon1, the same weapon found in the starting buy list.
        return PlayerPrefs.GetString("personalWeapons");
    }

    public void SetPersonalWeapons(string personalWeapons)
    {
        PlayerPrefs.SetString("personalWeapons", personalWeapons);
    }

    //-------------------- accumulatedItems ---------------------------
    public string GetAccumulatedItems()
    {
        // Empty after ResetAll, and reloaded into GameManager as-is by LoadAll.
        return PlayerPrefs.GetString("accumulatedItems");
    }

    public void SetAccumulatedItems(string accumulatedItems)
    {
        PlayerPrefs.SetString("accumulatedItems", accumulatedItems);
    }

    //-------------------- int currentLanguage---------------------------
    public int GetCurrentLanguage()
    {
        // An integer index that LoadAll passes back to GameManager.ChangeCurrentLanguage; ResetAll
        // stores 1.
        return PlayerPrefs.GetInt("currentLanguage");
    }

    public void SetCurrentLanguage(int currentLanguage)
    {
        PlayerPrefs.SetInt("currentLanguage", currentLanguage);
    }

    //-------------------- int currentLevel---------------------------
    public int GetCurrentLevel()
    {
        return PlayerPrefs.GetInt("currentLevel");
    }

    public void SetCurrentLevel(int currentLevel)
    {
        PlayerPrefs.SetInt("currentLevel", currentLevel);
    }

    //-------------------- int currentCoins---------------------------
    public int GetCurrentCoins()
    {
        // A separate key from "Coins", which OldItemsLoadUp reads and zeroes.
        return PlayerPrefs.GetInt("currentCoins");
    }

    public void SetCurrentCoins(int currentCoins)
    {
        PlayerPrefs.SetInt("currentCoins", currentCoins);
    }

    //-------------------- int creaturesCount---------------------------
    public int GetCreaturesCount()
    {
        return PlayerPrefs.GetInt("creaturesCount");
    }

    public void SetCreaturesCount(int creaturesCount)
    {
        PlayerPrefs.SetInt("creaturesCount", creaturesCount);
    }

    //-------------------- int totalEarnedCoins---------------------------
    public int GetTotalEarnedCoins()
    {
        return PlayerPrefs.GetInt("totalEarnedCoins");
    }

    public void SetTotalEarnedCoins(int totalEarnedCoins)
    {
        PlayerPrefs.SetInt("totalEarnedCoins", totalEarnedCoins);
    }

    //-------------------- int totalUsedCoins---------------------------
    public int GetTotalUsedCoins()
    {
        // Like the other counters, this reads 0 for a key never written and restarts at 0 in
        // ResetAll.
        return PlayerPrefs.GetInt("totalUsedCoins");
    }

    public void SetTotalUsedCoins(int totalUsedCoins)
    {
        PlayerPrefs.SetInt("totalUsedCoins", totalUsedCoins);
    }

    //-------------------- int deadCreaturesCount---------------------------
    public int GetDeadCreaturesCount()
    {
        return PlayerPrefs.GetInt("deadCreaturesCount");
    }

    public void SetDeadCreaturesCount(int deadCreaturesCount)
    {
        PlayerPrefs.SetInt("deadCreaturesCount", deadCreaturesCount);
    }

    //--------------------- SetAbility Values

    public void SetUseWeaponAbility(bool value)
    {
        // The four ability and notification flags have setters only here; LoadAll reads their keys
        // straight from PlayerPrefs.
        if (value)
        {
            PlayerPrefs.SetInt("useWeaponAbility", 1);
        }
        else


            PlayerPrefs.SetInt("useWeaponAbility", 0);
    }

    public void SetHomunculusInGame(bool value)
    {
        if (value)
        {
            PlayerPrefs.SetInt("homunculusInGame", 1);
        }
        else


            PlayerPrefs.SetInt("homunculusInGame", 0);
    }

    public void SetMisionNotification(bool value)
    {
        if (value)
        {
            PlayerPrefs.SetInt("misionNotification", 1);
        }
        else


            PlayerPrefs.SetInt("misionNotification", 0);
    }

    public void SetNewWeaponNotification(bool value)
    {
        if (value)
        {
            PlayerPrefs.SetInt("newWeaponNotification", 1);
        }
        else


            PlayerPrefs.SetInt("newWeaponNotification", 0);
    }

    // *************************** MASTER SAVE MANAGEMENT  ***************************
    
    /// <summary>
    /// Call when you need to reset the game
    /// </summary>
    public void ResetAll()
    {
        Debug.Log("RESET TOTAL");
        SetFxSound(true);
        SetMusicSound(true);
        // Writing an empty name still creates the currentName key, so a later LoadAll takes its
        // loading branch instead of the fresh-install branch.
        SetCurrentName(string.Empty);
        // Coin totals, level and creature counts all restart at 0, while both sound flags restart
        // on.
        SetCurrentCoins(0);
        SetCurrentLevel(0);
        SetCreaturesCount(0);
        SetTotalUsedCoins(0);
        // The starting inventory is slash-separated and matches the single personal weapon set two
        // lines below.
        SetCurrentBuyItems("HM_Liquid/HM_Egg1/HM_Weapon1");
        SetCurrentLanguage(1);
        SetPersonalWeapons("HM_Weapon1");
        SetAccumulatedItems(string.Empty);
        SetTotalEarnedCoins(0);
        SetCurrentItemsInUse(string.Empty);
        SetDeadCreaturesCount(0);
        SetCurrentEggsInBowl(string.Empty);
        // All four flags restart off, matching what LoadAll leaves untouched for a stored 0.
        SetUseWeaponAbility(false);
        SetHomunculusInGame(false);
        SetMisionNotification(false);
        SetNewWeaponNotification(false);
        // Clearing Patreon stops OldItemsLoadUp from showing the blue trophy on later loads.
        PlayerPrefs.SetInt("Patreon", 0);
    }

    /// <summary>
    /// Call when you need to SAVE current values, TryCatch or month notification are good examples
    /// </summary>
    public void SaveAll(string whoIs)
    {

        // whoIs only labels this log line and does not change what is saved.
        Debug.Log("Orden de guardar por = " + whoIs);

        // Each setter reads one GameManager static value and writes its key at once, in the order
        // listed.
        SetUseWeaponAbility(GameManager.GetUseWeaponAbility());
        SetHomunculusInGame(GameManager.GetHomunculusInGame());
        SetMisionNotification(GameManager.GetMisionNotification());
        SetNewWeaponNotification(GameManager.GetNewWeaponNotification());
        //------------------------------------------

        SetFxSound(GameManager.GetFxSound());
        SetMusicSound(GameManager.GetMusicSound());
        SetCurrentName(GameManager.GetCurrentName());
        SetCurrentCoins(GameManager.GetCurrentCoins());
        SetCurrentLevel(GameManager.GetCurrentLevel());
        SetCreaturesCount(GameManager.GetCreaturesCount());
        SetTotalUsedCoins(GameManager.GetTotalUsedCoins());
        SetCurrentBuyItems(GameManager.GetCurrentBuyItems());
        // Language is stored as the integer GameManager reports, which is the same form LoadAll
        // passes back to ChangeCurrentLanguage.
        SetCurrentLanguage(GameManager.GetIntValueFromCurrentLanguage());
        SetPersonalWeapons(GameManager.GetPersonalWeapons());
        SetAccumulatedItems(GameManager.GetCurrentAccumulatedItems());
        SetTotalEarnedCoins(GameManager.GetTotalEarnedCoins());
        SetCurrentEggsInBowl(GameManager.GetCurrentEggsInBowl());
        SetDeadCreaturesCount(GameManager.GetDeadCreaturesCount());

    }


    /// <summary>
    /// Call when start the game and need to load, it automatically set the immediatly valuesdon't use this more than 1 time
    /// </summary>
    public void LoadAll()
    {

        // currentName serves as the marker that saved data exists. ResetAll and SaveAll both write
        // it, so only a store that has never been reset or saved falls to the else branch.
        if (PlayerPrefs.HasKey("currentName"))
        {

            GameManager.InitialSet_currentName(PlayerPrefs.GetString("currentName"));
            GameManager.InitialSet_currentBuyItems(PlayerPrefs.GetString("currentBuyItems"));
            GameManager.InitialSet_personalWeapons(PlayerPrefs.GetString("personalWeapons"));
            GameManager.InitialSet_accumulatedItems(PlayerPrefs.GetString("accumulatedItems"));
            GameManager.InitialSet_currentLevel(PlayerPrefs.GetInt("currentLevel"));
            GameManager.InitialSet_currentCoins(PlayerPrefs.GetInt("currentCoins"));
            GameManager.InitialSet_creaturesCount(PlayerPrefs.GetInt("creaturesCount"));
            GameManager.InitialSet_totalEarnedCoins(PlayerPrefs.GetInt("totalEarnedCoins"));
            GameManager.InitialSet_totalUsedCoins(PlayerPrefs.GetInt("totalUsedCoins"));
            GameManager.InitialSet_deadCreaturesCount(PlayerPrefs.GetInt("deadCreaturesCount"));

            // Language is applied through ChangeCurrentLanguage instead of an InitialSet method,
            // after the counters and before the eggs in the bowl.
            GameManager.ChangeCurrentLanguage(PlayerPrefs.GetInt("currentLanguage"), false);

            GameManager.InitialSet_currentEggsInBowl(PlayerPrefs.GetString("currentEggsInBowl"));

            //-------- Abilities load---------
            // Each setter below saves all four flags, so they are read before the first one runs.
            int homunculusInGame = PlayerPrefs.GetInt("homunculusInGame");
            int misionNotification = PlayerPrefs.GetInt("misionNotification");
            int newWeaponNotification = PlayerPrefs.GetInt("newWeaponNotification");

            // The flags are only switched on here: a stored 0 or a missing key leaves
            // GameManager's current value as it is.
            if (PlayerPrefs.GetInt("useWeaponAbility") == 1)
            {
                GameManager.SetUseWeaponAbility(true);
            }

            if (homunculusInGame == 1)
            {
                GameManager.SetHomunculusInGame(true);
            }

            if (misionNotification == 1)
            {
                GameManager.SetMisionNotification(true);
            }

            if (newWeaponNotification == 1)
            {
                GameManager.SetNewWeaponNotification(true);
            }

        }
        else
        {
            Debug.Log("No hay prefabs que cargar...");
        }

        // Runs whether or not saved data exists, so legacy keys are handled on a fresh install
        // too.
        OldItemsLoadUp();

    }

    //************************* IN APP PURCHASE METHODS ADD AFTER THIS LINE

    /// <summary>
    /// Method to UnlockAll in game, this is add old items to avoid unbalance weapons
    /// </summary>
    public void UnlockAll_IAP()
    {

        // Sets the same GameManager.AddFreeValue that OldItemsLoadUp sets when the AddFree key is
        // positive.
        GameManager.AddFreeValue = 1;

        GameManager.AddFreeValue = 1;

        //Special Items ================================
        if (!Items_ParseUtility.CheckCurrentBuyItem("HM_Egg5"))
        {
            Items_ParseUtility.AddCurrentBuyItem("HM_Egg5");

            GameObject.FindWithTag("GameController").GetComponent<Trophy_Manager>().ShowGoldTrophy();

        }

        // Adds HM_Patreon without writing the Patreon pref, unlike Patreon_IAP.
        if (!Items_ParseUtility.CheckCurrentBuyItem("HM_Patreon"))
        {
            Items_ParseUtility.AddCurrentBuyItem("HM_Patreon");
        }
    }



    //*** PATETREON!
    public void Patreon_IAP()
    {

        GameManager.AddFreeValue = 1;

        // Storing 1 lets OldItemsLoadUp show the blue trophy again on every later load until
        // ResetAll clears it.
        PlayerPrefs.SetInt("Patreon", 1);

        if (!Items_ParseUtility.CheckCurrentBuyItem("HM_Patreon"))
        {
            Items_ParseUtility.AddCurrentBuyItem("HM_Patreon");
        }

        // Unlike the guarded item add, the blue trophy is shown on every call.
        GameObject.FindWithTag("GameController").GetComponent<Trophy_Manager>().ShowBlueTrophy();
    }

    /// <summary>
    /// Method to UnlockAmphibian
    /// </summary>
    public void UnlockAmphibian_IAP()
    {
        // Adds HM_Egg5 only, with no trophy and no change to AddFreeValue.
        if (!Items_ParseUtility.CheckCurrentBuyItem("HM_Egg5"))
        {
            Items_ParseUtility.AddCurrentBuyItem("HM_Egg5");
        }
    }

    public void ExtraCoins_IAP()
    {
        // A fixed grant of 100 coins, handed to GameManager.
        GameManager.GiveStoreBuyedCoins(100);
    }

    /// <summary>
    /// Do this item management because are want some free old items, OBSOLECENCE
    /// </summary>
    public void OldItemsLoadUp()
    {

        // A positive legacy AddFree key sets AddFreeValue; the gold trophy shows only when HM_Egg5
        // had to be added to the list.
        if (PlayerPrefs.GetInt("AddFree") > 0)
        {
            GameManager.AddFreeValue = 1;


            //Special Items ================================
            if (!Items_ParseUtility.CheckCurrentBuyItem("HM_Egg5"))
            {
                Items_ParseUtility.AddCurrentBuyItem("HM_Egg5");

                GameObject.FindWithTag("GameController").GetComponent<Trophy_Manager>().ShowGoldTrophy();

            }
        }

        // A positive Patreon key, set by Patreon_IAP, shows the blue trophy on every load.
        if (PlayerPrefs.GetInt("Patreon") > 0)
        {
            GameManager.AddFreeValue = 1;
            GameObject.FindWithTag("GameController").GetComponent<Trophy_Manager>().ShowBlueTrophy();
        }

        // Moves an old coin balance across once: with Coins at 250, the key is zeroed and
        // GameManager.SetOldGameCoins(250) runs, so the next load skips this block and the coins
        // are not granted twice.
        if (PlayerPrefs.GetInt("Coins") > 0)
        {
            int oldCoins = PlayerPrefs.GetInt("Coins");

            Debug.Log("Se le otorgan monedas anteriores, tenia " + oldCoins + " monedas.");

            PlayerPrefs.SetInt("Coins", 0);
            GameManager.SetOldGameCoins(oldCoins);
        }
    }
    //End class
}
