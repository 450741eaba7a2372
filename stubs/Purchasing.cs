// Stand-in for the engine's in-app store (UnityEngine.Purchasing): only what InAppPurchasing
// calls. Initialize answers OnInitialized at once with the products the builder was given. Every
// purchase is refused (the listener's OnPurchaseFailed) unless a test has set
// StandInStore.PayNextPurchases; then the listener's ProcessPurchase gets the product.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    /// <summary>
    /// Test-only switch. Nothing in the game, the scene or the saved data sets it; only a test's
    /// own code does, and clears it again.
    /// </summary>
    public static class StandInStore
    {
        public static bool PayNextPurchases = false;
    }

    public enum ProductType
    {
        Consumable,
        NonConsumable
    }

    public enum PurchaseProcessingResult
    {
        Complete,
        Pending
    }

    public enum PurchaseFailureReason
    {
        PurchasingUnavailable
    }

    public enum InitializationFailureReason
    {
        PurchasingUnavailable
    }

    public interface IPurchasingModule
    {
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance()
        {
            return new StandardPurchasingModule();
        }
    }

    public class ProductDefinition
    {
        public string id;
        public ProductType type;
    }

    public class Product
    {
        public ProductDefinition definition;
        public bool availableToPurchase = true;
    }

    public class ProductCollection
    {
        internal readonly List<Product> all = new List<Product>();

        public Product WithID(string id)
        {
            return all.Find(p => p.definition.id == id);
        }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

        public static ConfigurationBuilder Instance(IPurchasingModule module)
        {
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.Add(new ProductDefinition { id = id, type = type });
            return this;
        }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct;
    }

    public interface IExtensionProvider
    {
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            StandInController controller = new StandInController(listener);
            foreach (ProductDefinition definition in builder.products)
            {
                controller.products.all.Add(new Product { definition = definition });
            }
            listener.OnInitialized(controller, new StandInExtensions());
        }
    }

    class StandInExtensions : IExtensionProvider
    {
    }

    class StandInController : IStoreController
    {
        readonly IStoreListener listener;
        readonly ProductCollection collection = new ProductCollection();

        public StandInController(IStoreListener listener)
        {
            this.listener = listener;
        }

        public ProductCollection products
        {
            get { return collection; }
        }

        public void InitiatePurchase(Product product)
        {
            // availableToPurchase is not checked here; the real store reports a product that is
            // not available to purchase through OnPurchaseFailed.
            if (StandInStore.PayNextPurchases)
            {
                // The returned PurchaseProcessingResult is dropped, so Pending changes nothing;
                // the real store keeps a pending purchase and hands it to ProcessPurchase again
                // later.
                listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
            }
            else
            {
                listener.OnPurchaseFailed(product, PurchaseFailureReason.PurchasingUnavailable);
            }
        }
    }
}
