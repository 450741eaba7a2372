/*
 * Connects the shop to the platform store through the Unity IAP listener callbacks. Start
 * registers three products and asks UnityPurchasing to initialize; the store answers later through
 * OnInitialized, which keeps the controller and extension provider each purchase needs. A Buy
 * method looks its product up on that controller and starts the purchase, and the store reports
 * the outcome afterwards to ProcessPurchase or OnPurchaseFailed. ProcessPurchase hands the grant
 * to GameManager.savePrefabsUtility and then asks shopManager to refresh.
 */
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Store access for the premium shop cards. Start registers the three products with the store;
/// each Buy method starts its product's purchase, and a completed purchase gives the matching
/// grant of SaveManager and refreshes the shop. A failed purchase grants nothing.
/// </summary>
public class InAppPurchasing : MonoBehaviour, IStoreListener
{
    public Shop_CanvasManager shopManager;

    /// <summary>
    /// Each id is both registered in InitializePurchasing and matched in ProcessPurchase, so a new
    /// product needs both places.
    /// </summary>
    private const string kProductIDUnlockFaberge = "unlock_faberge";
    private const string kProductIDUnlockAmphibian = "unlock_amphibian";
    private const string kProductIDCoinsPack01 = "coins_pack_01";

    /// <summary>
    /// Both stay null until OnInitialized sets them; IsInitialized takes the pair as the sign the
    /// store is ready.
    /// </summary>
    private IStoreController storeController;
    private IExtensionProvider storeExtensionProvider;

    private void Start()
    {
        InitializePurchasing();
    }

    private void InitializePurchasing()
    {
        if (IsInitialized())
        {
            return;
        }

        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        // The two unlocks are non-consumable, owned once; the coins pack is consumable and can be
        // bought again and again.
        builder.AddProduct(kProductIDUnlockFaberge, ProductType.NonConsumable);
        builder.AddProduct(kProductIDUnlockAmphibian, ProductType.NonConsumable);
        builder.AddProduct(kProductIDCoinsPack01, ProductType.Consumable);
        // Returns at once; the result arrives later through OnInitialized or OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }

    private bool IsInitialized()
    {
        return storeController != null && storeExtensionProvider != null;
    }

    public void BuyNonConsumableKKUnlockFaberge()
    {
        BuyProductID(kProductIDUnlockFaberge);
    }

    public void BuyNonConsumableKUnlockAmphibian()
    {
        BuyProductID(kProductIDUnlockAmphibian);
    }

    public void BuyConsumableCoinsPack01()
    {
        BuyProductID(kProductIDCoinsPack01);
    }

    private void BuyProductID(string productId)
    {
        // A tap before the store has answered, or after initialization failed, only logs and buys
        // nothing.
        if (!IsInitialized())
        {
            Debug.Log("BuyProductID FAIL. Not initialized.");
            return;
        }

        Product product = storeController.products.WithID(productId);
        if (product != null && product.availableToPurchase)
        {
            Debug.Log("Purchasing product: " + product.definition.id);
            // The outcome comes back later, through ProcessPurchase or OnPurchaseFailed.
            storeController.InitiatePurchase(product);
        }
        else
        {
            Debug.Log("BuyProductID FAIL. Product not found or not available: " + productId);
        }
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        Debug.Log("OnInitialized: PASS");
        storeController = controller;
        storeExtensionProvider = extensions;
    }

    /// <summary>
    /// The fields stay null, so each later Buy call stops at the not-initialized check; only Start
    /// calls InitializePurchasing.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("OnInitializeFailed InitializationFailureReason: " + error);
    }

    /// <summary>
    /// A completed purchase: the grant first, then the shop's cards are rebuilt so the bought item
    /// shows as owned. An unknown product grants nothing.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        string id = args.purchasedProduct.definition.id;
        switch (id)
        {
            case kProductIDUnlockFaberge:
                GameManager.savePrefabsUtility.Patreon_IAP();
                break;
            case kProductIDUnlockAmphibian:
                GameManager.savePrefabsUtility.UnlockAmphibian_IAP();
                break;
            case kProductIDCoinsPack01:
                GameManager.savePrefabsUtility.ExtraCoins_IAP();
                break;
            default:
                Debug.Log("ProcessPurchase: FAIL. Unrecognized product: " + id);
                // Complete tells the store the transaction is finished, so an unknown product is
                // not delivered again; the shop is not refreshed.
                return PurchaseProcessingResult.Complete;
        }
        Debug.Log("ProcessPurchase: PASS. Product: " + id);
        shopManager.RefreshIAPShop();
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        Debug.Log("OnPurchaseFailed: FAIL. Product: " + product.definition.id + ", PurchaseFailureReason: " + failureReason);
    }
}
