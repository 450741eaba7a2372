/*
 * Runs the coin and in-app shop panel. Enabling the object opens it on the eggs tab, each tab
 * rebuilds a grid of Shop_Item cards from the GameManager item lists, and a tapped card reports
 * back through ShowInfoInDetail. That call stores the selected item's id, price and flags in the
 * current-item fields. BuyCurrentItem then reads those fields to choose between an in-app
 * purchase, a rewarded ad and a coin purchase. A coin purchase records the item with
 * Items_ParseUtility, spends the coins and rebuilds the current tab so the cards show the new
 * state. Closing clears the cards, restores touch input and deactivates the object, so the next
 * activation runs OnEnable again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Shop_CanvasManager : MonoBehaviour {

    /// <summary>
    /// Tab buttons; ShowNewGroupOfItemsById tints the chosen one with selectedColor and
    /// DeselectAndCleanEverything resets all six to normalColor.
    /// </summary>
    [Header("Options")]
    public GameObject option_liquids;
    public GameObject option_eggs;
    public GameObject option_weapons;
    public GameObject option_farm;
    public GameObject option_cloth;
    public GameObject option_money;
    [Space(10)]
    public GameObject option_highlight;
    public GameObject optionsHolder;
    public Color normalColor;
    public Color selectedColor;
    [Header("Info")]
    public GameObject info_cost_Holder;
    public GameObject info_icon;
    public GameObject info_title;
    public GameObject info_details;
    public GameObject info_cost;
    public GameObject info_current_coins;
    public GameObject info_buyBtn;
    [Header("Msj")]
    public GameObject msj_Holder;
    public GameObject msj_Text;
    [Header("Ads")]
    public GameObject ads_Canvas;
    [Header("Weapon Notification")]
    public ToolBox_Main toolBoxScript;
    [Header("Current Item")]
    string currentItemString = string.Empty;
    /// <summary>
    /// currentTab starts at 1, the eggs tab, and is the tab that RefreshIAPShop and a coin purchase
    /// rebuild.
    /// </summary>
    int currentTab = 1;
    int currentItemPrice = 0;
    bool currentItem_isFirstTime = false;
    bool currentItem_isPremium = false;
    bool currentItem_isLiquid = false;
    /// <summary>
    /// The card whose highlight is switched off when another card is picked.
    /// </summary>
    GameObject lastItem;
    
    /// <summary>
    /// Activating the object opens the shop; below level 2 the liquids and weapons tab buttons are
    /// hidden.
    /// </summary>
    void OnEnable()
    {
        ShowShopCanvasSystem(true);
        if(GameManager.GetCurrentLevel() >= 2)
        {
            option_weapons.SetActive(true);
            option_liquids.SetActive(true);
        }
        else
        {
            option_liquids.SetActive(false);
            option_weapons.SetActive(false);
        }
    }
    void Update()
    {
        // Rewritten each frame so the shown coin count follows any change to GameManager's coins
        // without a separate refresh.
        info_current_coins.GetComponent<Text>().text = GameManager.GetCurrentCoins().ToString();
    }
    #region ShopPanel and Stuff. Additive
    public void CloseBtn()
    {
        GameObject.FindWithTag("GameController").GetComponent<AudioManager>().PlayFxSound(AudioManager.FXsoundEffects.CloseSound);
        ShowShopCanvasSystem(false);
    }
    /// <summary>
    /// Opening sets TouchInput.CanTouchObjects false on the GameController while the shop is up,
    /// and closing sets it back to true; the Animator's Show bool drives the panel animation.
    /// </summary>
    public void ShowShopCanvasSystem(bool enable)
    {
        Animator anim = GetComponent<Animator>();
        if (enable)
        {
            ShowEverything();
            anim.SetBool("Show", true);
            GameObject.FindWithTag("GameController").GetComponent<TouchInput>().CanTouchObjects = false;
        }
        else
        {
            DeselectAndCleanEverything();
            anim.SetBool("Show", false);
            GameObject.FindWithTag("GameController").GetComponent<TouchInput>().CanTouchObjects = true;
            gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Hides every detail widget because no card is selected yet, then returns to tab 1 rather than
    /// the last tab viewed.
    /// </summary>
    void ShowEverything()
    {
        info_cost_Holder.SetActive(false);
        info_icon.SetActive(false);
        info_title.SetActive(false);
        info_details.SetActive(false);
        info_buyBtn.SetActive(false);
        currentTab = 1;
        ShowNewGroupOfItemsById(currentTab);
    }
    public void BuyCurrentItem()
    {
        // An item already in the bought list skips the premium branch and is paid in coins, which
        // is how accumulated items are bought again.
        if (Items_ParseUtility.CheckCurrentBuyItem(currentItemString) == false)
        {
            Debug.Log("El item que intenta comprar NO aparece en el inventario");
            if (currentItem_isLiquid)
            {
                Debug.Log("Calma, calma es un liquido, podria llegar a ser comprado...");
            }
            if (currentItem_isPremium)
            {
                // Premium ids are matched exactly. Each one maps to a single InAppPurchasing or
                // Ads_unity call, HM_ADS also closes the shop, and an unmatched id only logs.
                switch (currentItemString)
                {
                    case "HM_Patreon":
                        GameObject.FindWithTag("GameController").GetComponent<InAppPurchasing>().BuyNonConsumableKKUnlockFaberge();
                        break;
                    case "HM_Egg5":
                       GameObject.FindWithTag("GameController").GetComponent<InAppPurchasing>().BuyNonConsumableKUnlockAmphibian();
                        break;
                    case "HM_ExtraCoins":
                       GameObject.FindWithTag("GameController").GetComponent<InAppPurchasing>().BuyConsumableCoinsPack01();
                        break;
                    case "HM_ADS":
                        GameObject.FindWithTag("GameController").GetComponent<Ads_unity>().ShowRewardedAd();
                        CloseBtn();
                        break;
                    default:
                        Debug.Log("NO DEBERIA PASAR, NO HAY UN OBJ EN PURCHASES CON EL ID: " + currentItemString);
                        break;
                }
            }
            else
            {
                // A non-premium first purchase is paid in coins like any other.
                PurchaseStudySystem();
            }
        }
        else
        {
            Debug.Log("El item que intenta comprar SI aparece en el inventario, puede ser un item premium, pero deberia poderse comprar");
            PurchaseStudySystem();

        }
    }
    /// <summary>
    /// Rebuilds the tab in view so the cards pick up any change in bought items or level.
    /// </summary>
    public void RefreshIAPShop()
    {
        ShowNewGroupOfItemsById(currentTab);
    }
    /// <summary>
    /// The stored price is checked against the coins. For example, 120 coins and a price of 100
    /// take the purchase branch, while 80 coins take the no-funds branch.
    /// </summary>
    void PurchaseStudySystem()
    {

        if (GameManager.GetCurrentCoins() >= currentItemPrice)
        {
            // After a purchase the buy button stays hidden until another card is picked, since the
            // tab rebuild below does not reopen the detail panel.
            info_buyBtn.SetActive(false);
            // First-time items go into the bought list. Others add to the accumulated count;
            // Shop_Item sends isFirstTime as false for bought items and for accumulated items that
            // are not unlockable.
            if (currentItem_isFirstTime)
            {
                Items_ParseUtility.AddCurrentBuyItem(currentItemString);
            }
            else
            {
                Items_ParseUtility.AddAccumulatedItem(currentItemString);

            }
            GameManager.UseCoins(currentItemPrice);
            GameObject.FindWithTag("GameController").GetComponent<AudioManager>().PlayFxSound(AudioManager.FXsoundEffects.Purchase);
            // The message joins the localized BUY_MSJ text with the item's localized name, looked
            // up by its id.
            StartCoroutine(MessagingSystem(GameManager.GetStringFromLanguage("BUY_MSJ") + " " + GameManager.GetStringFromLanguage(currentItemString)));
            // Any id containing "Weapon" lights the toolbox notification both on the ToolBox_Main
            // in view and in GameManager.
            if (currentItemString.Contains("Weapon"))
            {
                toolBoxScript.SetNotificationVisibleStatus(true);
                GameManager.SetNewWeaponNotification(true);
            }
            // Rebuilding the tab refreshes bought marks, counts and costs, and also plays the tab
            // sound.
            ShowNewGroupOfItemsById(currentTab);
        }
        else
        {
            GameObject.FindWithTag("GameController").GetComponent<AudioManager>().PlayFxSound(AudioManager.FXsoundEffects.NoMoney);
            // Without enough coins, the ads canvas is offered when ads can be viewed; otherwise a
            // NO_FUNDS message shows.
            if (GameManager.timeUtility.CanViewAds())
            {
                ads_Canvas.SetActive(true);
            }
            else
            {
                StartCoroutine(MessagingSystem(GameManager.GetStringFromLanguage("NO_FUNDS")));
            }
            
        }



    }
    /// <summary>
    /// Shows the popup with the text and holds it 1 second with Show on. It then allows 0.5 seconds
    /// for the hide animation before deactivating the holder. Overlapping calls each run their own
    /// timing on the same widgets.
    /// </summary>
    IEnumerator MessagingSystem(string msjString)
    {
        msj_Holder.SetActive(true);
        msj_Text.GetComponent<Text>().text = msjString;
        msj_Holder.GetComponent<Animator>().SetBool("Show", true);
        yield return new WaitForSeconds(1f);
        msj_Holder.GetComponent<Animator>().SetBool("Show",false);
        yield return new WaitForSeconds(0.5f);
        msj_Holder.SetActive(false);
    }
    #endregion
    #region Animator - Info Holder
    /// <summary>
    /// Called by a tapped Shop_Item. It copies the card's data into the current-item fields that a
    /// later BuyCurrentItem reads, moves the highlight off the previous card and fills the detail
    /// panel.
    /// </summary>
    public void ShowInfoInDetail(string title, string details, int cost, Sprite iconSpr, GameObject lastItem, bool canBeBuyed, string itemid, bool isFirstTime, bool isPremium)
    {
        // Drops the last character, so "HM_Liquid3" becomes "HM_Liquid" and counts as a liquid;
        // itemid must hold at least one character or Substring throws.
        string idWithoutLastChar = itemid.Substring(0, itemid.Length - 1);
        if (idWithoutLastChar == "HM_Liquid")
        {
            currentItem_isLiquid = true;
        }
        else
        {
            currentItem_isLiquid = false;
        }
        currentItem_isPremium = isPremium;
        currentItem_isFirstTime = isFirstTime;
        currentItemString = itemid;
        currentItemPrice = cost;
        // Only the previous card's highlight is turned off here. The new card turned its own on
        // before calling, and losing it here is what lets that card be tapped again later.
        if (this.lastItem != null)
        {
            this.lastItem.GetComponent<Shop_Item>().HighlightSystem(false);
        }
        this.lastItem = lastItem;
        info_icon.SetActive(true);
        info_title.SetActive(true);
        info_details.SetActive(true);
        info_icon.GetComponent<Image>().sprite = iconSpr;
        info_title.GetComponent<Text>().text = title;
        info_details.GetComponent<Text>().text = details;
        info_cost.GetComponent<Text>().text = cost.ToString();
        // canBeBuyed comes from the card, which sets it false for locked items and for bought
        // items that cannot accumulate.
        if (canBeBuyed)
        {
            info_buyBtn.SetActive(true);

            // For premium items the coin cost panel shows only once the id is in the bought list.
            // Unbought premium items show the buy button alone, with their price on the card's USD
            // label.
            if (isPremium)
            {
                if (Items_ParseUtility.CheckCurrentBuyItem(currentItemString))
                {
                    info_cost_Holder.SetActive(true);
                }
                else
                {
                    info_cost_Holder.SetActive(false);
                }
            }
            else
            {

                info_cost_Holder.SetActive(true);
            }
            GameObject.FindWithTag("GameController").GetComponent<AudioManager>().PlayFxSound(AudioManager.FXsoundEffects.Item_Click);
        }
        else
        {
            info_buyBtn.SetActive(false);
            info_cost_Holder.SetActive(false);
            GameObject.FindWithTag("GameController").GetComponent<AudioManager>().PlayFxSound(AudioManager.FXsoundEffects.Item_Click2);
        }
    }
    #endregion
    #region ShopOptions Manage
    /// <summary>
    /// Destroy takes effect at the end of the frame, so old cards are still children while a
    /// rebuild in the same call adds new ones. All six tab tints are reset here, and
    /// ShowNewGroupOfItemsById then tints the chosen one.
    /// </summary>
    void DeselectAndCleanEverything()
    {
        foreach (Transform child in optionsHolder.transform)
        {
            Destroy(child.gameObject);
        }
        option_liquids.GetComponent<Image>().color = normalColor;
        option_eggs.GetComponent<Image>().color = normalColor;
        option_weapons.GetComponent<Image>().color = normalColor;
        option_farm.GetComponent<Image>().color = normalColor;
        option_cloth.GetComponent<Image>().color = normalColor;
        option_money.GetComponent<Image>().color = normalColor;

    }
    /// <summary>
    /// Builds one card per item in a non-premium tab. For each item it works out whether the card
    /// is enabled, whether it shows as bought and which price it shows, then passes those to
    /// Shop_Item.SetItemValues.
    /// </summary>
    public void CreateItemList(List<HM_Item> currentList, bool isLiquid)
    {
        // The height is taken from the full list count before any card is removed.
        float heightHolder = Items_ParseUtility.CalculateContentHeight(currentList.Count, 3, 30, 150, 15);
        int seed = 0;
        for (int i = 0; i < currentList.Count; i++)
        {
            GameObject item = Instantiate(Resources.Load("Prefabs/Shop/Shop_Item", typeof(GameObject)), Vector3.zero, Quaternion.identity, optionsHolder.transform) as GameObject;
            string tempId = currentList[i].nameId;
            // A card is enabled once the player's level reaches requiredLevel.
            bool isEnabled = currentList[i].requiredLevel <= GameManager.GetCurrentLevel();
            bool isBuyed = Items_ParseUtility.CheckCurrentBuyItem(tempId);
            // In the liquids tab, HM_Liquid1 is always disabled.
            if (isLiquid)
            {
                if (tempId == "HM_Liquid1")
                {
                    isEnabled = false;
                }
                tempId = tempId.Substring(0, tempId.Length - 1);
            }
            int tempCost = currentList[i].cost;
            int tempAmount = Items_ParseUtility.GetAmountOfItem(currentList[i].nameId);
            // Bought accumulated items stay enabled at their unit cost so they can be bought
            // again; bought one-off items are disabled.
            if (isBuyed)
            {
                if (currentList[i].accumulated)
                {
                    tempCost = currentList[i].unitCost;

                }
                else
                {
                    isEnabled = false;
                }

            }
            else
            {
                // An unbought, non-premium item that accumulates and is not unlockable uses its
                // unit cost and, when enabled, is shown as bought so its card shows the count.
                // Unbought premium items have their card destroyed; CreatePremiumList lists
                // premium items in the money tab.
                if(currentList[i].isPremium == false)
                {
                    if(currentList[i].accumulated && currentList[i].unlockable == false)
                    {
                        tempCost = currentList[i].unitCost;
                        if (isEnabled)
                        {
                            isBuyed = true;
                        }
                    }
                }
                else
                {
                    Destroy(item);
                }
                
            }
            if (item != null)
            {
                item.GetComponent<Shop_Item>().SetItemValues(GameManager.GetStringFromLanguage(currentList[i].nameId),
                GameManager.GetStringFromLanguage(currentList[i].nameId + "d"),
                tempCost,
                currentList[i].sprIcon,
                this.gameObject,
                isBuyed,
                isEnabled,
                currentList[i].nameId,
                currentList[i].accumulated,
                tempAmount,
               currentList[i].unlockable,
                currentList[i].isPremium,
                false);
            item.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
            item.GetComponent<RectTransform>().localRotation = Quaternion.identity;
            }
            // Bought one-off cards are moved to the front in the order met. With A bought, B not
            // and C bought, seed places A at 0 and C at 1, giving A, C, B.
            if (isBuyed)
            {
                if (!currentList[i].accumulated)
                {
                    item.transform.SetSiblingIndex(seed);
                    seed += 1;
                }
            }
        }
        // Only the content height changes; a zero width delta keeps the width its anchors give.
        optionsHolder.GetComponent<RectTransform>().sizeDelta = new Vector2(0, heightHolder);
        
    }
    /// <summary>
    /// Fills the money tab from every item list: premium items other than HM_ADS, plus HM_ADS only
    /// while GameManager.timeUtility allows ads.
    /// </summary>
    public void CreatePremiumList(List<HM_Item> currentList)
    {
        int seed = 0;
        int countList = 0;
        bool isPremiumCanvas = false;
        for (int i = 0; i < currentList.Count; i++)
        {
            isPremiumCanvas = false;
            if (currentList[i].isPremium && currentList[i].nameId != "HM_ADS")
            {
                isPremiumCanvas = true;
            }
            else if(currentList[i].nameId == "HM_ADS" && GameManager.timeUtility.CanViewAds())
            {
                isPremiumCanvas = true;
            }
            if (isPremiumCanvas)
            {
                // countList counts only the cards made, so the height below fits the filtered
                // list.
                countList += 1;
                GameObject item = Instantiate(Resources.Load("Prefabs/Shop/Shop_Item", typeof(GameObject)), Vector3.zero, Quaternion.identity, optionsHolder.transform) as GameObject;

                bool isBuyed = Items_ParseUtility.CheckCurrentBuyItem(currentList[i].nameId);
                bool isEnabled = currentList[i].requiredLevel <= GameManager.GetCurrentLevel();
                int tempCost = currentList[i].cost;
                // Bought premium items are disabled. Passing premiumCanvas true makes the card
                // show its BUYED mark whether or not the item accumulates.
                if (isBuyed)
                {
                    isEnabled = false;
                }

                item.GetComponent<Shop_Item>().SetItemValues(GameManager.GetStringFromLanguage(currentList[i].nameId),
               GameManager.GetStringFromLanguage(currentList[i].nameId + "d"),
               tempCost,
               currentList[i].sprIcon,
               this.gameObject,
               isBuyed,
               isEnabled,
               currentList[i].nameId,
               currentList[i].accumulated,
               0,
              currentList[i].unlockable,
               true,
                true);
                item.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
                item.GetComponent<RectTransform>().localRotation = Quaternion.identity;
                if (isBuyed)
                {
                    if (!currentList[i].accumulated)
                    {
                        item.transform.SetSiblingIndex(seed);
                        seed += 1;
                    }
                }
            }
        }
        float heightHolder = Items_ParseUtility.CalculateContentHeight(countList, 3, 30, 150, 15);
        optionsHolder.GetComponent<RectTransform>().sizeDelta = new Vector2(0, heightHolder);
    }
    /// <summary>
    /// Switches to a tab by id: 0 liquids, 1 eggs, 2 weapons, 3 farm, 4 cloth and 5 the premium
    /// money list. Any other id clears the cards and leaves every tab untinted, while currentTab
    /// still takes that id.
    /// </summary>
    public void ShowNewGroupOfItemsById(int optionId)
    {
        GameObject.FindWithTag("GameController").GetComponent<AudioManager>().PlayFxSound(AudioManager.FXsoundEffects.Tab);
        currentTab = optionId;
        DeselectAndCleanEverything();
        switch (optionId)
        {
            case 0:
                option_liquids.GetComponent<Image>().color = selectedColor;
                option_highlight.transform.SetParent(option_liquids.transform);
                CreateItemList(GameManager.items.liquids, true);
                break;
            case 1:
                option_eggs.GetComponent<Image>().color = selectedColor;
                option_highlight.transform.SetParent(option_eggs.transform);
                CreateItemList(GameManager.items.eggs, false);
                break;
            case 2:
                option_weapons.GetComponent<Image>().color = selectedColor;
                option_highlight.transform.SetParent(option_weapons.transform);
                CreateItemList(GameManager.items.weapons, false);
                break;
            case 3:
                option_farm.GetComponent<Image>().color = selectedColor;
                option_highlight.transform.SetParent(option_farm.transform);
                CreateItemList(GameManager.items.farmItems, false);
                break;
            case 4:
                option_cloth.GetComponent<Image>().color = selectedColor;
                option_highlight.transform.SetParent(option_cloth.transform);
                CreateItemList(GameManager.items.cloths, false);
                break;
            case 5:
                option_money.GetComponent<Image>().color = selectedColor;
                option_highlight.transform.SetParent(option_money.transform);
                CreatePremiumList(GameManager.items.GetAllList());
                break;
        }
        // Zeroing after SetParent places the highlight at the new tab's anchor.
        option_highlight.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
    }
    #endregion
}
