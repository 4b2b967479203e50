using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

/// <summary>
/// Unity IAP listener for three coin packs and no-ads. instance is whichever IAP ran Awake last.
/// </summary>
public class IAP: MonoBehaviour, IStoreListener
{
    public static IAP instance { get; private set; }

    void Awake()
    {
        instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        // On first launch "IsCanShow" is "Yes". In this class only the no-ads receipt or purchase
        // sets it to "No".
        if (!PlayerPrefs.HasKey("IsCanShow"))
        {
            PlayerPrefs.SetString("IsCanShow", "Yes");
            PlayerPrefs.Save();
        }
        // The controller is static, so it outlives scene loads. An IAP in a later scene skips a
        // new initialization.
        if (m_StoreController == null)
        {
            InitializePurchasing();
        }
    }

    #region purchasing
    public static IStoreController m_StoreController; // The Unity Purchasing system.

    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.




    public void InitializePurchasing()
    {
        // If we have already connected to Purchasing ...
        if (IsInitialized()) {
            // Called again after initialization, this reapplies no-ads from an existing receipt.
            // It needs an object tagged NoAdsBtn in the scene.
            if (m_StoreController.products.WithID(GameIDsnLinks.ProductID_NoAds).hasReceipt) {
                PlayerPrefs.SetString("IsCanShow", "No");
                PlayerPrefs.Save();
                GameObject.FindGameObjectWithTag("NoAdsBtn").GetComponent<Image>().enabled = false;
            }

            return;
        }
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());



        // Add a product to sell / restore by way of its identifier, associating the general identifier
        // with its store-specific identifiers.
        builder.AddProduct(GameIDsnLinks.ProductID_1, ProductType.Consumable);
        builder.AddProduct(GameIDsnLinks.ProductID_2, ProductType.Consumable);

        builder.AddProduct(GameIDsnLinks.ProductID_3, ProductType.Consumable);
        // No-ads is NonConsumable, so its receipt persists and the hasReceipt check above can
        // restore it.
        builder.AddProduct(GameIDsnLinks.ProductID_NoAds, ProductType.NonConsumable);


        // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration
        // and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }


    private bool IsInitialized()
    {
        // Only say we are initialized if both the Purchasing references are set.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }






    public void BuyCoinsPackgeOne()
    {
        BuyProductID(GameIDsnLinks.ProductID_1);
    }
    public void BuyCoinsPackgeTwo()
    {
        BuyProductID(GameIDsnLinks.ProductID_2);
    }
    public void BuyCoinsPackgeThree()
    {
        BuyProductID(GameIDsnLinks.ProductID_3);
    }
    public void BuyCoinsPackgeNoads()
    {
        BuyProductID(GameIDsnLinks.ProductID_NoAds);
    }
    /// <summary>
    /// Does nothing, with no feedback, when the store is not initialized or the product cannot be
    /// bought.
    /// </summary>
    void BuyProductID(string productId)
    {
        // If Purchasing has been initialized ...
        if (IsInitialized())
        {
            // ... look up the Product reference with the general product identifier and the Purchasing
            // system's products collection.
            Product product = m_StoreController.products.WithID(productId);

            // If the look up found a product for this device's store and that product is ready to be sold ...
            if (product != null && product.availableToPurchase)

            {

                // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed
                // asynchronously.
                m_StoreController.InitiatePurchase(product);
            }
            else
            {
            }
        }
        else
        {
        }
    }


    // --- IStoreListener





    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {

        // Purchasing has succeeded initializing. Collect our Purchasing references.

        // Overall Purchasing system, configured with products for this application.
        m_StoreController = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;
    }


    /// <summary>
    /// On failure the static references stay null, so the next IAP Start tries to initialize again.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
    }






    /// <summary>
    /// Grants 1000, 2000 or 5000 coins for packs one to three. Each branch needs "Canvas/CoinsShop"
    /// in the current scene.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // A consumable product has been purchased by this user.
        if (string.Equals(args.purchasedProduct.definition.id, GameIDsnLinks.ProductID_1, System.StringComparison.Ordinal))
        {
            GameManager.AddCoins(1000);
            GameObject.Find("Canvas/CoinsShop").GetComponent<CoinsShop>().TersuarBoxOpan(1000);
            Debug.Log("BUYOnePackage");
        }
        else if (string.Equals(args.purchasedProduct.definition.id, GameIDsnLinks.ProductID_2, System.StringComparison.Ordinal))
        {
            GameManager.AddCoins(2000);
            GameObject.Find("Canvas/CoinsShop").GetComponent<CoinsShop>().TersuarBoxOpan(2000);
            Debug.Log("BUYTwoPackage");
        }
        else if (string.Equals(args.purchasedProduct.definition.id, GameIDsnLinks.ProductID_3, System.StringComparison.Ordinal))
        {
            GameManager.AddCoins(5000);
            GameObject.Find("Canvas/CoinsShop").GetComponent<CoinsShop>().TersuarBoxOpan(5000);
            Debug.Log("BUYThreePackage");
        }
        else if (string.Equals(args.purchasedProduct.definition.id, GameIDsnLinks.ProductID_NoAds, System.StringComparison.Ordinal))
        {
            GameObject.FindGameObjectWithTag("NoAdsBtn").GetComponent<Image>().enabled = false;
            PlayerPrefs.SetString("IsCanShow", "No");
            PlayerPrefs.Save();
            // The string overload of TersuarBoxOpan is used for no-ads, where the numeric one is
            // used for coins.
            GameObject.Find("Canvas/CoinsShop").GetComponent<CoinsShop>().TersuarBoxOpan("NOAds");
            Debug.Log("BUYNoadsPackage");
        }
        else
        {

        }

        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
        // saving purchased products to the cloud, and when that save is delayed. 
        return PurchaseProcessingResult.Complete;
    }


    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
    }

    #endregion
}
