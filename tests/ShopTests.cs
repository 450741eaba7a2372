/*
 * Buys through Shop_CanvasManager. OpenShop must run first in each test, because Card, Buy and the
 * assertions use the scene, shop and toolbox it stores in fields. It wires every field the shop
 * reads, links the shop to the controller's InAppPurchasing, enters the room and taps the tubes
 * rack to open the shop. Card finds an item's card by its localized title after a frame, and Buy
 * selects that card and presses buy. Premium cards go through StandInStore, which grants nothing
 * unless PayNextPurchases is set.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

/// <summary>The shop, its coin purchases and its premium cards through the store.</summary>
public class ShopTests
{
    Scene scene;
    Shop_CanvasManager shop;
    ToolBox_Main toolbox;

    /// <summary>Builds the shop canvas, the toolbox badge and the tubes rack as the scene wires them,
    /// enters the room at the level with the coins, and taps the rack.</summary>
    void OpenShop(int level, int coins)
    {
        scene = RoomVisit.Enter(level);
        GameManager.AddCoins(coins);
        shop = Scene.Add<Shop_CanvasManager>("ShopCanvas", scene.root.transform, false);
        shop.gameObject.AddComponent<Animator>();
        Transform s = shop.transform;
        shop.option_liquids = Scene.Add<Image>("Liquids", s).gameObject;
        shop.option_eggs = Scene.Add<Image>("Eggs", s).gameObject;
        shop.option_weapons = Scene.Add<Image>("Weapons", s).gameObject;
        shop.option_farm = Scene.Add<Image>("Farm", s).gameObject;
        shop.option_cloth = Scene.Add<Image>("Cloth", s).gameObject;
        shop.option_money = Scene.Add<Image>("Money", s).gameObject;
        shop.option_highlight = Scene.Obj("TabHighlight", s);
        shop.optionsHolder = Scene.Obj("Cards", s);
        shop.info_cost_Holder = Scene.Obj("CostHolder", s);
        shop.info_icon = Scene.Add<Image>("Icon", s).gameObject;
        shop.info_title = Scene.Label("Title", s).gameObject;
        shop.info_details = Scene.Label("Details", s).gameObject;
        shop.info_cost = Scene.Label("Cost", shop.info_cost_Holder.transform).gameObject;
        shop.info_current_coins = Scene.Label("Coins", s).gameObject;
        shop.info_buyBtn = Scene.Add<Button>("Buy", s).gameObject;
        shop.msj_Holder = Scene.Add<Animator>("Message", s, false).gameObject;
        shop.msj_Text = Scene.Label("Text", shop.msj_Holder.transform).gameObject;
        shop.ads_Canvas = scene.adsPopup.gameObject;
        toolbox = Scene.Add<ToolBox_Main>("ToolBox", scene.fullInside.transform, false);
        toolbox.notificationHolder = Scene.Obj("Badge", toolbox.transform, false);
        toolbox.gameObject.SetActive(true);
        shop.toolBoxScript = toolbox;
        // Store purchase results reach this shop through the controller's InAppPurchasing.
        scene.gameController.GetComponent<InAppPurchasing>().shopManager = shop;
        var rack = Scene.Grabbable<Interactable_Tubes_Shop>("TubesRack", scene.fullInside.transform, new Vector3(-0.3f, 0.2f, 0f));
        rack.shopCanvas = shop.gameObject;
        Host.Frame();
        RoomVisit.Tap(rack.transform.position);
    }

    /// <summary>The card now on the shelf for an item (stale cards are gone after a frame).</summary>
    Shop_Item Card(string id)
    {
        // Runs a frame first so that cards replaced by the last action are gone.
        Host.Frame();
        string title = GameManager.GetStringFromLanguage(id);
        foreach (Transform card in shop.optionsHolder.transform)
            if (card.GetComponent<Shop_Item>().titleText.GetComponent<Text>().text == title)
                return card.GetComponent<Shop_Item>();
        // Null when no card has that title, as for HM_Egg5 on the tab that opens first.
        return null;
    }

    /// <summary>Clicks the item's card, then the buy button.</summary>
    void Buy(string id)
    {
        Card(id).SetItemToInfoHolder();
        shop.BuyCurrentItem();
    }

    static string Shown(GameObject label) => label.GetComponent<Text>().text;

    [Fact]
    public void BuyingAnEggAddsItThenStacksUnitsAtItsUnitCost()
    {
        OpenShop(4, 100);
        Assert.True(shop.gameObject.activeSelf);
        Assert.False(scene.touch.CanTouchObjects);
        Assert.True(shop.option_weapons.activeSelf);
        // HM_Egg2 first costs 40, so buying it leaves 60 of 100. Its card then charges 2 per unit
        // and shows 0/∞, and a second buy leaves 58 coins and 1/∞.
        Assert.Equal("40", Shown(Card("HM_Egg2").moneyText));
        Assert.Null(Card("HM_Egg5"));

        Buy("HM_Egg2");
        Assert.True(Items_ParseUtility.CheckCurrentBuyItem("HM_Egg2"));
        Assert.Equal(60, GameManager.GetCurrentCoins());
        Assert.True(shop.msj_Holder.activeSelf);
        var card = Card("HM_Egg2");
        Assert.Equal("2", Shown(card.moneyText));
        Assert.Equal("0/∞", Shown(card.amountHolder));

        Buy("HM_Egg2");
        Assert.Equal(58, GameManager.GetCurrentCoins());
        Assert.Equal(1, Items_ParseUtility.GetAmountOfItem("HM_Egg2"));
        Assert.Equal("1/∞", Shown(Card("HM_Egg2").amountHolder));
        // The purchase message hides within 1.6 s.
        Host.Run(1.6f);
        Assert.False(shop.msj_Holder.activeSelf);

        shop.CloseBtn();
        Assert.False(shop.gameObject.activeSelf);
        Assert.True(scene.touch.CanTouchObjects);
    }

    [Fact]
    public void TooFewCoinsOffersTheAdsPopupWhileAdsCanBeWatchedElseSaysNoFunds()
    {
        OpenShop(4, 10);
        Buy("HM_Egg2");
        Assert.True(scene.adsPopup.gameObject.activeSelf);
        Assert.Equal(10, GameManager.GetCurrentCoins());
        Assert.False(Items_ParseUtility.CheckCurrentBuyItem("HM_Egg2"));
        scene.adsPopup.GenericClose();
        Host.Run(0.6f);

        // Three SetLastTime calls use up the ads, so the same short purchase now shows NO_FUNDS
        // instead of the ads popup, and no coins are spent.
        for (int i = 0; i < 3; i++) GameManager.timeUtility.SetLastTime();
        shop.BuyCurrentItem();
        Assert.False(scene.adsPopup.gameObject.activeSelf);
        Assert.True(shop.msj_Holder.activeSelf);
        Assert.Equal(GameManager.GetStringFromLanguage("NO_FUNDS"), Shown(shop.msj_Text));
        Assert.Equal(10, GameManager.GetCurrentCoins());
    }

    [Fact]
    public void BuyingAWeaponLightsTheToolboxBadge()
    {
        OpenShop(4, 100);
        // Group 2 is the weapons tab. HM_Weapon2 costs 40, taking coins from 100 to 60.
        shop.ShowNewGroupOfItemsById(2);
        Assert.False(toolbox.notificationHolder.activeSelf);
        Buy("HM_Weapon2");
        Assert.Equal(60, GameManager.GetCurrentCoins());
        Assert.True(toolbox.notificationHolder.activeSelf);
        Assert.True(GameManager.GetNewWeaponNotification());
        Assert.True(Card("HM_Weapon2").buyCheck.activeSelf);
    }

    [Fact]
    public void PremiumCardsGrantNothingWhileTheStoreRefusesAndTheirGrantsWhenItPays()
    {
        OpenShop(1, 5);
        // Group 5 holds the premium cards. While the store refuses, coins stay at 5 and the bought
        // items are unchanged.
        shop.ShowNewGroupOfItemsById(5);
        string items = GameManager.GetCurrentBuyItems();
        Buy("HM_ExtraCoins");
        Assert.Equal(5, GameManager.GetCurrentCoins());
        Assert.Equal(items, GameManager.GetCurrentBuyItems());

        // Reset in finally so that the static flag cannot leak into other tests.
        StandInStore.PayNextPurchases = true;
        try
        {
            Buy("HM_Patreon");
            Assert.True(Items_ParseUtility.CheckCurrentBuyItem("HM_Patreon"));
            Assert.True(scene.trophies.blueTrophy.activeSelf);
            Assert.True(Card("HM_Patreon").buyCheck_Premium.activeSelf);

            Buy("HM_Egg5");
            Assert.True(Items_ParseUtility.CheckCurrentBuyItem("HM_Egg5"));
            Assert.Equal(GameManager.GetStringFromLanguage("BUYED"), Shown(Card("HM_Egg5").msjHolderText));

            // The paid coin pack adds 100, so 5 becomes 105.
            Buy("HM_ExtraCoins");
            Assert.Equal(105, GameManager.GetCurrentCoins());
        }
        finally
        {
            StandInStore.PayNextPurchases = false;
        }
        Assert.False(Card("HM_ExtraCoins").highLight.activeSelf);
    }

    [Fact]
    public void ExtraCoinsActionGrantsThePacksCoins()
    {
        Scene.FreshInstall();
        var actions = Scene.Add<Actions_IAP_2018>("IAPActions", null);
        Host.Frame();
        GameManager.AddCoins(7);
        // ExtraCoins adds 100 without the shop: 7 becomes 107.
        actions.ExtraCoins();
        Assert.Equal(107, GameManager.GetCurrentCoins());
    }
}
