/*
 * Connects the game to Unity IAP. Start registers a fixed list of consumable products and begins
 * asynchronous initialization. OnInitialized stores the controller and extension provider in
 * static fields, which the static BuyProductID and RestorePurchase need. Store callbacks report
 * outcomes by calling User.Purchased, writing Main.MsgText with a three-second Main.MsgTimer, and
 * setting Phases.IAP_Done. Products is filled only in Start, so the static entry points depend on
 * this component having started; a product's position in Products is the number passed to
 * BuyProductID and User.Purchased, while restored purchases are credited with -1.
 */
using System;
using UnityEngine;

using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;

/// <summary>
/// Pairs a store product id with its Unity IAP product type for registration with the configuration
/// builder.
/// </summary>
public struct ProductStruct
{
    public string P_ID;
    public ProductType P_Type;

    public ProductStruct(string p_ID, ProductType p_Type)
    {
        P_ID = p_ID;
        P_Type = p_Type;
    }
}

public class IAP : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Null until OnInitialized runs; static so the static purchase methods can reach it without an
    /// instance.
    /// </summary>
    private static IStoreController m_StoreController = null;
    private static IExtensionProvider m_StoreExtensionProvider;

    public static ProductStruct[] Products;

    public static int ProcessingProductNo;


    /// <summary>
    /// Set by RestorePurchase before restoring, so ProcessPurchase credits the next receipt with
    /// -1; that receipt clears it again.
    /// </summary>
    public static bool ProcessingOldPurchase;
    private static Action<bool>　cs;

    void Start()
    {
        // Array order fixes the product numbers used everywhere else: 0, 1 and 2 here.
        Products = new ProductStruct[]
        {
            new ProductStruct("gem10", ProductType.Consumable),
            new ProductStruct("gem40", ProductType.Consumable),
            new ProductStruct("gem100", ProductType.Consumable),
        };

        InitializePurchasing();
    }

    public void InitializePurchasing()
    {
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        for (int i = 0; i < Products.Length; i++)
        {
            builder.AddProduct(Products[i].P_ID, Products[i].P_Type);
        }

        // Initialization is asynchronous; its result arrives later through OnInitialized or
        // OnInitializeFailed on this instance.
        UnityPurchasing.Initialize(this, builder);
    }

    public static bool isInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    /// <summary>
    /// ProductNo indexes Products. If the product is missing or not purchasable, nothing is shown
    /// and IAP_Done is left unchanged; otherwise the outcome arrives later through ProcessPurchase
    /// or OnPurchaseFailed.
    /// </summary>
    public static void BuyProductID(int ProductNo)
    {
        if (isInitialized())
        {
            Product product = m_StoreController.products.WithID(Products[ProductNo].P_ID);

            if (product != null && product.availableToPurchase)
            {
                m_StoreController.InitiatePurchase(product);
            }
        }
        else
        {

            Main.MsgText = TextData.IAPTryLater[User.Language];
            Main.MsgTimer = 3f;
            Phases.IAP_Done = true;
            return;
        }
    }
    
    public void OnInitializeFailed(InitializationFailureReason error)
    {
    }

    /// <summary>
    /// Returns Complete on every path, so the store treats each transaction as finished. The
    /// restore check and the Shop_IAP check are independent, so a restored receipt arriving during
    /// Shop_IAP reaches both User.Purchased(-1) and User.Purchased(i).
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        if (e.purchasedProduct.hasReceipt)
        {
            if (ProcessingOldPurchase)
            {
                ProcessingOldPurchase = false;
                User.Purchased(-1);
                Phases.IAP_Done = true;
            }

            if (Main.phase == PhaseType.Shop_IAP)
            {
                for (int i = 0; i < Products.Length; i++)
                {
                    // The first product whose id matches is credited; an unknown id credits
                    // nothing and leaves IAP_Done unchanged.
                    if (e.purchasedProduct.definition.id == Products[i].P_ID)
                    {
                        User.Purchased(i);

                        Phases.IAP_Done = true;
                        break;
                    }
                }
            }
        }
        else
        {
            Main.MsgText = TextData.PurchaseFailed[User.Language];
            Main.MsgTimer = 3f;
            Phases.IAP_Done = true;
        }

        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product i, PurchaseFailureReason p)
    {
        Debug.Log("MyLog : Purchase Failed : " + p.ToString());
        Main.MsgText = TextData.PurchaseFailed[User.Language];
        Main.MsgTimer = 3f;
        Phases.IAP_Done = true;
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;

        // When User.IAP() is false, a receipt on any one registered product is enough to credit a
        // single User.Purchased(-1); the break stops further credits.
        if (!User.IAP())
        {
            for (int i = 0; i < Products.Length; i++)
            {
                Product product = m_StoreController.products.WithID(Products[i].P_ID);

                if (product != null && product.hasReceipt)
                {
                    User.Purchased(-1);
                    Phases.IAP_Done = true;
                    break;
                }
            }
        }
    }

    public static void RestorePurchase()
    {
        if (!isInitialized())
        {
            Main.MsgText = TextData.IAPTryLater[User.Language];
            Main.MsgTimer = 3f;
            Phases.IAP_Done = true;
            return;
        }

        // Only iPhone and macOS players restore through the Apple extension; other platforms get
        // the nothing-to-restore message at once.
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();

            ProcessingOldPurchase = true;

            apple.RestoreTransactions((result) =>
            {
                if (result)
                {
                    Main.MsgText = TextData.RestoreChecked[User.Language];
                    Main.MsgTimer = 3f;
                    Phases.IAP_Done = true;

                }
                else
                {
                    Main.MsgText = TextData.IAPTryLater[User.Language];
                    Main.MsgTimer = 3f;
                    Phases.IAP_Done = true;
                    return;
                }

            });
        }
        else
        {
            Main.MsgText = TextData.RestoreFailedNothing[User.Language];
            Main.MsgTimer = 3f;
            Phases.IAP_Done = true;
            return;
        }
    }
}
