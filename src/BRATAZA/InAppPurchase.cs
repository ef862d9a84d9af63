/*
 * Registers a fixed list of consumable product IDs with Unity IAP, starts store purchases for the
 * shop, and passes store receipts on to a game server. Awake fills the product list, Start builds
 * the store configuration from it, and Unity IAP reports back through the IStoreListener callbacks
 * on this component. BuyProductID starts a purchase once the static store controller and extension
 * provider are set. ProcessPurchase unpacks the receipt and starts a coroutine that posts the Play
 * Store payload and signature to the server. ShopManager learns each outcome through CancelBuy,
 * PurchaseError or CompleteBuy.
 */
using System.Collections;
using System.Collections.Generic;
using QuickEngine.Common;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;
using LitJson;

namespace BRATAZA
{
    /// <summary>
    /// Must sit on a GameObject so Unity calls Awake and Start. It also passes itself to
    /// UnityPurchasing.Initialize as the listener, so the IStoreListener methods below are called
    /// on this instance.
    /// </summary>
    public class InAppPurchase : MonoBehaviour, IStoreListener
    {
        /// <summary>
        /// Static, so the controller stored by OnInitialized is shared by every instance and
        /// outlives this component. Together with m_extension_provider it decides IsInitialized.
        /// </summary>
        private static IStoreController m_store_controller;
        private static IExtensionProvider m_extension_provider;

        /// <summary>
        /// Built once in Awake from the Google Play and Apple tangle data and
        /// Application.identifier.
        /// </summary>
        CrossPlatformValidator m_validator = null;

        /// <summary>
        /// Product IDs in the order they are added. InitializePurchasing registers each one with
        /// the store configuration, so an ID must be in this list before initialization for
        /// BuyProductID to find it.
        /// </summary>
        List<string> m_products = new List<string>();

        /// <summary>
        /// Unity calls Awake before Start, which is why the list is filled here.
        /// InitializePurchasing in Start reads it to build the configuration, and IDs added after a
        /// successful initialization are never registered.
        /// </summary>
        void Awake()
        {
            m_products.Add("p_ticket_round_mon_1_1");
            m_products.Add("p_money_lv60_9999");
            m_products.Add("p_money_lv30_299");
            m_products.Add("p_money_lv10_599_e");
            m_products.Add("p_money_lv100_19999");
            m_products.Add("p_money_lv70_2999");
            m_products.Add("p_money_lv50_299_e");
            m_products.Add("p_money_lv100_1499");
            m_products.Add("p_money_lv80_2999");
            m_products.Add("p_ticket_round_tok_3_e");
            m_products.Add("p_money_lv30_599_e");
            m_products.Add("p_ticket_round_las_5_e");
            m_products.Add("p_money_lv60_1499");
            m_products.Add("p_money_lv30_5499_e");
            m_products.Add("p_money_lv90_8499");
            m_products.Add("p_money_lv50_2999_e");
            m_products.Add("p_pack_limit_499_e");
            m_products.Add("p_money_lv50_19999_e");
            m_products.Add("p_money_lv50_299");
            m_products.Add("p_money_lv50_899");
            m_products.Add("p_ticket_round_syd_66_per");
            m_products.Add("p_money_lv80_299");
            m_products.Add("p_money_lv100_8499");
            m_products.Add("p_ticket_round_mac_1_2");
            m_products.Add("p_money_lv70_9999");
            m_products.Add("p_money_cp_bonus_5499_50");
            m_products.Add("p_money_lv10_2499");
            m_products.Add("p_money_lv100_899");
            m_products.Add("p_money_lv50_1499");
            m_products.Add("p_money_lv100_5499_e");
            m_products.Add("p_money_lv100_9999");
            m_products.Add("p_money_lv70_299_e");
            m_products.Add("p_money_lv30_899");
            m_products.Add("p_money_cp_bonus_299_30");
            m_products.Add("p_money_lv100_2499");
            m_products.Add("p_money_cp_bonus_1499_50");
            m_products.Add("p_money_lv50_8499");
            m_products.Add("p_money_lv100_1499_e");
            m_products.Add("p_case_key_bundle_2");
            m_products.Add("p_money_lv60_599");
            m_products.Add("p_ticket_round_tok_33_per");
            m_products.Add("p_evt_haloween_1499");
            m_products.Add("p_ticket_round_mon_50_per");
            m_products.Add("p_money_lv10_2999");
            m_products.Add("p_ticket_round_mac_1_1");
            m_products.Add("p_money_lv90_1499");
            m_products.Add("p_money_lv50_1499_e");
            m_products.Add("p_money_lv30_1499_e");
            m_products.Add("p_money_lv70_2999_e");
            m_products.Add("p_money_lv70_599");
            m_products.Add("p_money_lv50_9999");
            m_products.Add("p_money_lv30_599");
            m_products.Add("p_money_lv60_19999");
            m_products.Add("p_ticket_round_syd_e");
            m_products.Add("p_money_lv100_5499");
            m_products.Add("p_money_lv80_899");
            m_products.Add("p_money_lv20_9999");
            m_products.Add("p_money_cp_discount_99_67");
            m_products.Add("p_money_lv30_2999_e");
            m_products.Add("p_firstbuy_499");
            m_products.Add("p_firstbuy_499_e");
            m_products.Add("p_money_lv30_8499");
            m_products.Add("p_ticket_round_syd_2_e");
            m_products.Add("p_ticket_round_las_5");
            m_products.Add("p_money_lv100_9999_e");
            m_products.Add("p_money_lv70_19999");
            m_products.Add("p_money_lv10_9999");
            m_products.Add("p_ticket_round_mac_3_e");
            m_products.Add("p_money_lv100_599");
            m_products.Add("p_money_lv70_899");
            m_products.Add("p_money_cp_bonus_2999_50");
            m_products.Add("p_money_lv30_599_c");
            m_products.Add("p_money_lv50_2999");
            m_products.Add("p_money_cp_bonus_2999_30");
            m_products.Add("p_ticket_round_mon");
            m_products.Add("p_money_lv60_299");
            m_products.Add("p_money_lv10_599");
            m_products.Add("p_ticket_round_mon_33_per");
            m_products.Add("p_money_lv40_899");
            m_products.Add("p_money_lv50_9999_e");
            m_products.Add("p_money_lv40_299");
            m_products.Add("p_money_lv40_8499");
            m_products.Add("p_money_lv40_2499");
            m_products.Add("p_money_lv80_5499");
            m_products.Add("p_ticket_round_mac_e");
            m_products.Add("p_case_key_bundle_1_e");
            m_products.Add("p_money_lv40_1499");
            m_products.Add("p_money_lv10_19999_e");
            m_products.Add("p_money_lv30_9999");
            m_products.Add("p_ticket_round_mac_3");
            m_products.Add("p_money_lv70_1499");
            m_products.Add("p_ticket_round_mon_1_2");
            m_products.Add("p_pack_limit_1499_e");
            m_products.Add("p_money_lv10_299");
            m_products.Add("p_money_lv30_19999_e");
            m_products.Add("p_money_lv20_8499");
            m_products.Add("p_ticket_round_tok_50_per");
            m_products.Add("p_money_cp_bonus_599_30");
            m_products.Add("p_money_lv20_1499");
            m_products.Add("p_money_lv40_9999");
            m_products.Add("p_ticket_round_syd_33_per");
            m_products.Add("p_money_lv50_599");
            m_products.Add("p_ticket_round_syd_5");
            m_products.Add("p_money_lv50_5499");
            m_products.Add("p_money_lv20_599");
            m_products.Add("p_money_lv20_19999");
            m_products.Add("p_money_lv60_5499");
            m_products.Add("p_money_cp_bonus_19999_50");
            m_products.Add("p_money_lv70_299");
            m_products.Add("p_ticket_round_tok_e");
            m_products.Add("p_money_lv90_2499");
            m_products.Add("p_ticket_round_las_e");
            m_products.Add("p_money_lv60_2999");
            m_products.Add("p_money_lv50_599_e");
            m_products.Add("p_pack_limit_2499_e");
            m_products.Add("p_money_lv100_599_e");
            m_products.Add("p_case_key_bundle_2_e");
            m_products.Add("p_money_cp_bonus_599_50");
            m_products.Add("p_money_cp_discount_999_50");
            m_products.Add("p_money_lv10_1499_e");
            m_products.Add("p_money_lv100_2999_e");
            m_products.Add("p_money_lv100_2999");
            m_products.Add("p_money_lv50_5499_e");
            m_products.Add("p_money_lv30_2999");
            m_products.Add("p_money_lv10_1499");
            m_products.Add("p_case_key_bundle_1");
            m_products.Add("p_case_key_bundle_3");
            m_products.Add("p_money_lv70_9999_e");
            m_products.Add("p_ticket_round_mac_66_per");
            m_products.Add("p_money_lv70_5499_e");
            m_products.Add("p_money_cp_discount_399_50");
            m_products.Add("p_money_lv40_5499");
            m_products.Add("p_money_cp_discount_1999_50");
            m_products.Add("p_money_lv100_299");
            m_products.Add("p_money_cp_discount_7999_60");
            m_products.Add("p_money_lv10_899");
            m_products.Add("p_money_lv90_2999");
            m_products.Add("p_money_cp_bonus_1499_30");
            m_products.Add("p_money_lv70_599_e");
            m_products.Add("p_money_cp_discount_7999_50");
            m_products.Add("p_money_lv30_5499");
            m_products.Add("p_money_lv80_19999");
            m_products.Add("p_money_lv20_899");
            m_products.Add("p_money_lv30_9999_e");
            m_products.Add("p_money_lv60_8499");
            m_products.Add("p_money_lv80_9999");
            m_products.Add("p_ticket_round_syd_1_1");
            m_products.Add("p_money_lv10_2999_e");
            m_products.Add("p_ticket_round_tok_1_1");
            m_products.Add("p_money_lv20_2999");
            m_products.Add("p_money_lv90_599");
            m_products.Add("p_ticket_round_mon_66_per");
            m_products.Add("p_mega_wheel");
            m_products.Add("p_ticket_round_syd_1_2");
            m_products.Add("p_money_lv30_1499");
            m_products.Add("p_ticket_round_mon_e");
            m_products.Add("p_ticket_round_tok");
            m_products.Add("p_case_key_bundle_3_e");
            m_products.Add("p_money_cp_bonus_5499_30");
            m_products.Add("p_money_lv90_299");
            m_products.Add("p_money_lv20_299");
            m_products.Add("p_money_lv90_9999");
            m_products.Add("p_money_lv20_5499");
            m_products.Add("p_money_lv10_299_e");
            m_products.Add("p_ticket_round_tok_66_per");
            m_products.Add("p_money_cp_bonus_19999_30");
            m_products.Add("p_money_lv10_8499");
            m_products.Add("p_ticket_round_syd");
            m_products.Add("p_money_lv50_19999");
            m_products.Add("p_ticket_round_las");
            m_products.Add("p_money_lv70_1499_e");
            m_products.Add("p_money_lv100_19999_e");
            m_products.Add("p_money_lv60_899");
            m_products.Add("p_money_lv90_19999");
            m_products.Add("p_money_lv70_5499");
            m_products.Add("p_ticket_round_mac_2_e");
            m_products.Add("p_money_lv90_899");
            m_products.Add("p_money_lv10_9999_e");
            m_products.Add("p_money_lv30_299_e");
            m_products.Add("p_money_lv30_2499");
            m_products.Add("p_ticket_round_mac_50_per");
            m_products.Add("p_money_lv40_19999");
            m_products.Add("p_ticket_round_mac");
            m_products.Add("p_money_lv10_5499");
            m_products.Add("p_money_lv80_8499");
            m_products.Add("p_money_cp_bonus_299_50");
            m_products.Add("p_money_lv20_2499");
            m_products.Add("p_money_lv40_599");
            m_products.Add("p_money_lv100_299_e");
            m_products.Add("p_money_lv10_5499_e");
            m_products.Add("p_ticket_round_syd_5_e");
            m_products.Add("p_money_lv30_19999");
            m_products.Add("p_money_lv70_2499");
            m_products.Add("p_money_lv10_19999");
            m_products.Add("p_money_lv70_8499");
            m_products.Add("p_money_lv80_2499");
            m_products.Add("p_ticket_round_las_2_e");
            m_products.Add("p_ticket_round_tok_1_2");
            m_products.Add("p_money_lv30_599_c_e");
            m_products.Add("p_ticket_round_mac_33_per");
            m_products.Add("p_money_lv90_5499");
            m_products.Add("p_ticket_round_tok_3");
            m_products.Add("p_money_lv70_19999_e");
            m_products.Add("p_money_lv40_2999");
            m_products.Add("p_money_cp_bonus_9999_50");
            m_products.Add("p_money_lv50_2499");
            m_products.Add("p_evt_haloween_499");
            m_products.Add("p_money_lv80_599");
            m_products.Add("p_money_cp_bonus_9999_30");
            m_products.Add("p_money_lv60_2499");
            m_products.Add("p_ticket_round_syd_50_per");
            m_products.Add("p_ticket_round_mac_t");
            m_products.Add("p_money_lv80_1499");

            m_products.Add("p_pack_limit_181201_h_e");
            m_products.Add("p_pack_limit_181202_l_e");
            m_products.Add("p_pack_limit_181203_h_e");
            m_products.Add("p_pack_limit_181204_l_e");

            m_products.Add("p_money_lv50_1111");
            m_products.Add("p_money_lv50_1112");
            m_products.Add("p_money_lv50_1113");

            m_validator = new CrossPlatformValidator(GooglePlayTangle.Data(), AppleTangle.Data(), Application.identifier);
        }

        void Start()
        {
            InitializePurchasing();
        }

        /// <summary>
        /// True only after OnInitialized has stored both objects. It stays false after
        /// OnInitializeFailed, since that callback leaves them null.
        /// </summary>
        private bool IsInitialized()
        {
            return m_store_controller != null && m_extension_provider != null;
        }

        public void InitializePurchasing()
        {
            // Prevents a second configuration from being built, for example when another instance
            // starts after the first already initialized, because the controller fields are
            // static.
            if (IsInitialized())
            {
                return;
            }

            // StandardPurchasingModule selects the store for the running platform, and the builder
            // collects every product before Initialize is called.
            var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
            m_products.ForEach(productid => {
                // Every ID is registered as Consumable under the same string for both Google Play
                // and the Apple App Store, so the IDs set up in each store must equal the entries
                // in m_products.
                builder.AddProduct(productid, ProductType.Consumable, new IDs()
                {
                    { productid, GooglePlay.Name },
                    { productid, AppleAppStore.Name }
                });
            });

            // Initialization is asynchronous. This call returns at once and the outcome arrives
            // later in OnInitialized or OnInitializeFailed, so BuyProductID calls made before then
            // take the CancelBuy path.
            UnityPurchasing.Initialize(this, builder);
        }

        /// <summary>
        /// Starts a store purchase for one ID, and ShopManager hears back whatever happens.
        /// CancelBuy is called here when the purchase cannot start; otherwise the result arrives
        /// later through ProcessPurchase or OnPurchaseFailed.
        /// </summary>
        public void BuyProductID(string productId)
        {
            try
            {
                if (IsInitialized())
                {
                    // WithID gives null for an ID that was not registered, and availableToPurchase
                    // is false when the store did not offer the product. Both cases cancel.
                    Product product = m_store_controller.products.WithID(productId);
                    if (product != null && product.availableToPurchase)
                    {
                        m_store_controller.InitiatePurchase(product);
                    }
                    else
                    {
                        ShopManager.Instance.CancelBuy();
                    }
                }
                else
                {
                    ShopManager.Instance.CancelBuy();
                }
            }
            catch (System.Exception)
            {
                // Any exception from the lookup or from starting the purchase also ends in
                // CancelBuy, so a thrown error does not leave the shop waiting.
                ShopManager.Instance.CancelBuy();
            }
        }

        /// <summary>
        /// Asks the store to replay earlier transactions. Only the Apple extension is used, so
        /// nothing is requested on other platforms, and nothing happens before initialization.
        /// Restored purchases reach ProcessPurchase the same way new ones do.
        /// </summary>
        public void RestorePurchase()
        {
            if (!IsInitialized())
            {
                return;
            }

            if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer)
            {
                IAppleExtensions appleExtension = m_extension_provider.GetExtension<IAppleExtensions>();
                appleExtension.RestoreTransactions((result) => {
                });
            }
            else
            {
            }
        }

        /// <summary>
        /// Unity IAP calls this after a successful Initialize. Storing both objects makes
        /// IsInitialized true for all instances.
        /// </summary>
        public void OnInitialized(IStoreController sc, IExtensionProvider ep)
        {
            m_store_controller = sc;
            m_extension_provider = ep;
        }

        /// <summary>
        /// Leaves the static fields null, so IsInitialized stays false and a later
        /// InitializePurchasing call starts over.
        /// </summary>
        public void OnInitializeFailed(InitializationFailureReason reason)
        {
        }

        /// <summary>
        /// Unity IAP calls this for each store purchase. Returning Complete tells the library the
        /// transaction is finished. Every path here returns Complete, and the server call in
        /// PlayStorePurchaseProgress runs afterwards as a coroutine.
        /// </summary>
        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
        {
            // Without a receipt there is nothing to send to the server, so the buy is cancelled at
            // once.
            if (!args.purchasedProduct.hasReceipt)
            {
                ShopManager.Instance.CancelBuy();
                return PurchaseProcessingResult.Complete;
            }
            try
            {
                //unity xml empty문제 때문에 json으로 변경
                JsonData json = JsonMapper.ToObject(args.purchasedProduct.receipt);

                // The receipt is a JSON object with TransactionID and a Payload string. On Google
                // Play that Payload is itself JSON, holding the purchase data under json and its
                // signature under signature, so it needs a second parse.
                JsonData json_payload = JsonMapper.ToObject(json["Payload"].to_string());
                string payload = json_payload["json"].to_string();
                string signature = json_payload["signature"].to_string();
                // Stored on ShopManager before the coroutine starts, so the order ID is already
                // set when PlayStorePurchaseProgress calls CompleteBuy or PurchaseError.
                ShopManager.Instance.currentOrderId = json["TransactionID"].to_string();

                StartCoroutine(PlayStorePurchaseProgress(payload, signature));
            }
            catch (System.Exception)
            {
                // A receipt that is not valid JSON, lacks one of the keys read above, or fails to
                // convert lands here and cancels the buy. When the failure is in the parsing, no
                // server call is made.
                ShopManager.Instance.CancelBuy();
                return PurchaseProcessingResult.Complete;
            }

            return PurchaseProcessingResult.Complete;
        }

        /// <summary>
        /// Handles user cancellation and store errors the same way, because the failure reason is
        /// not inspected.
        /// </summary>
        public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
        {
            ShopManager.Instance.CancelBuy();
        }

        /// <summary>
        /// Drives one server check: it shows the loading indicator, runs PlayStorePurchaseItem to
        /// completion, and then reports to ShopManager. A result of 0 leads to CompleteBuy, and any
        /// other value is treated as a failure.
        /// </summary>
        IEnumerator PlayStorePurchaseProgress(string payload, string signature)
        {
            LoadingManager.Instance.ShowLoading(0L);

            // Starts at -1 so that, if the callback were never called, the result would still
            // count as a failure.
            int purchase_r = -1;
            // Yielding the nested coroutine waits until it has finished, so purchase_r already
            // holds its result on the next line.
            yield return StartCoroutine(PlayStorePurchaseItem(payload, signature, (int r) =>
            {
                purchase_r = r;
            }));

            // For example, a server errorCode of 5 cancels the buy and reports "5" against the
            // current payment request ID. A transport failure arrives here as 90000, and a reply
            // that cannot be parsed arrives as 90001.
            if (purchase_r != 0)
            {
                ShopManager.Instance.CancelBuy();
                ShopManager.Instance.PurchaseError(ShopManager.Instance.GetPaymentRequestId_Res.request_id, purchase_r.ToString());
                yield break;
            }

            ShopManager.Instance.CompleteBuy();

            // Sent only after a successful purchase, and only when ShopManager's isAllin flag is
            // set.
            if (ShopManager.Instance.isAllin)
            {
                AnalyticsManager.Instance.SendEvent("ev0956");
            }
        }

        /// <summary>
        /// Posts the Play Store purchase data, the signature and the player's uid to the server.
        /// The callback receives the reply's errorCode, 90000 on a transport error, or 90001 when
        /// the reply cannot be read.
        /// </summary>
        IEnumerator PlayStorePurchaseItem(string payload, string signature, System.Action<int> result)
        {
            // FBLogPurchaseEvent runs before the request, so it fires whatever the server answers.
            AnalyticsManager.Instance.FBLogPurchaseEvent();

            WWWForm form = new WWWForm();
            // The payload is URL-escaped before it goes into the form, while the signature is
            // added unchanged.
            form.AddField("purchaseData", WWW.EscapeURL(payload));
            form.AddField("signature", signature);
            form.AddField("location", "Lobby");
            form.AddField("gameId", "");
            form.AddField("channelCode", "");
            form.AddField("uid", GameManager.Instance.AuthMobilePhp.uid);

            // The script name is appended directly to baseURL, so baseURL must already end with a
            // path separator.
            string url = string.Format("{0}PlayStore_PurchaseItem_hpcn.php", GameManager.Instance.CheckVersionPhp.baseURL);
            WWW www = new WWW(url, form);
            // Yielding the WWW object suspends the coroutine until the request completes or fails.
            yield return www;
            // A non-empty error means there is no usable reply, so the error text is reported and
            // 90000 is returned.
            if (www.error != null && www.error.Length > 0)
            {
                ShopManager.Instance.PurchaseError(ShopManager.Instance.GetPaymentRequestId_Res.request_id, www.error);

                result(90000);
                yield break;
            }

            // Parsing the reply or reading errorCode throws when the reply is not JSON or lacks
            // the key, and the catch below maps that to 90001.
            try
            {
                JsonData json = JsonMapper.ToObject(www.text);
                result(json["errorCode"].to_int());
            }
            catch
            {
                ShopManager.Instance.PurchaseError(ShopManager.Instance.GetPaymentRequestId_Res.request_id, "90001");

                result(90001);
            }
        }

        /// <summary>
        /// Follows the same flow as PlayStorePurchaseItem for Apple receipts. The raw receipt
        /// string is posted unescaped to the iOS script, and the callback gets errorCode, 90000 or
        /// 90001 under the same rules.
        /// </summary>
        IEnumerator IOSPurchaseItem(string receipt, System.Action<int> result)
        {
            AnalyticsManager.Instance.FBLogPurchaseEvent();

            WWWForm form = new WWWForm();
            form.AddField("receipt", receipt);
            form.AddField("location", "Lobby");
            form.AddField("gameId", "");
            form.AddField("channelCode", "");
            form.AddField("uid", GameManager.Instance.AuthMobilePhp.uid);

            string url = string.Format("{0}IOS_PurchaseItem_hpcn.php", GameManager.Instance.CheckVersionPhp.baseURL);
            WWW www = new WWW(url, form);
            yield return www;
            if (www.error != null && www.error.Length > 0)
            {
                ShopManager.Instance.PurchaseError(ShopManager.Instance.GetPaymentRequestId_Res.request_id, www.error);

                result(90000);
                yield break;
            }

            try
            {
                JsonData json = JsonMapper.ToObject(www.text);
                result(json["errorCode"].to_int());
            }
            catch
            {
                ShopManager.Instance.PurchaseError(ShopManager.Instance.GetPaymentRequestId_Res.request_id, "90001");
                result(90001);
            }
        }
    }
}
