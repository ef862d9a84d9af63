// Stand-in for Unity IAP (UnityEngine.Purchasing): the store initializes with the products asked for, and every purchase fails unpaid unless a test sets a receipt through StoreStandIn.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public enum ProductType
	{
		Consumable,
		NonConsumable,
		Subscription,
	}

	public enum PurchaseProcessingResult
	{
		Complete,
		Pending,
	}

	public enum InitializationFailureReason
	{
		PurchasingUnavailable,
		NoProductsAvailable,
		AppNotKnown,
	}

	public enum PurchaseFailureReason
	{
		PurchasingUnavailable,
		ExistingPurchasePending,
		ProductUnavailable,
		SignatureInvalid,
		UserCancelled,
		PaymentDeclined,
		DuplicateTransaction,
		Unknown,
	}

	public static class GooglePlay
	{
		public const string Name = "GooglePlay";
	}

	public static class AppleAppStore
	{
		public const string Name = "AppleAppStore";
	}

	// Store-specific ids of one product: { id, storeName } pairs.
	public class IDs : IEnumerable<KeyValuePair<string, string>>
	{
		readonly Dictionary<string, string> ids = new Dictionary<string, string>();

		public void Add(string id, string store)
		{
			ids[store] = id;
		}

		public IEnumerator<KeyValuePair<string, string>> GetEnumerator() { return ids.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return ids.GetEnumerator(); }
	}

	public interface IPurchasingModule
	{
	}

	public sealed class StandardPurchasingModule : IPurchasingModule
	{
		static readonly StandardPurchasingModule instance = new StandardPurchasingModule();

		public static StandardPurchasingModule Instance() { return instance; }
	}

	public class ConfigurationBuilder
	{
		internal readonly List<string> productIds = new List<string>();

		public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
		{
			return new ConfigurationBuilder();
		}

		public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
		{
			if (!productIds.Contains(id))
				productIds.Add(id);
			return this;
		}
	}

	public class Product
	{
		internal readonly string id;

		internal Product(string id, string receipt)
		{
			this.id = id;
			this.receipt = receipt;
		}

		public bool availableToPurchase { get { return true; } }

		public bool hasReceipt { get { return !string.IsNullOrEmpty(receipt); } }

		public string receipt { get; }
	}

	public class ProductCollection
	{
		internal readonly Dictionary<string, Product> products = new Dictionary<string, Product>();

		// Null for an id the store was not asked for.
		public Product WithID(string id)
		{
			Product p;
			return products.TryGetValue(id, out p) ? p : null;
		}
	}

	public class PurchaseEventArgs
	{
		internal PurchaseEventArgs(Product product)
		{
			purchasedProduct = product;
		}

		public Product purchasedProduct { get; }
	}

	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product i, PurchaseFailureReason p);
	}

	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase(Product product);
	}

	public interface IStoreExtension
	{
	}

	public interface IAppleExtensions : IStoreExtension
	{
		void RestoreTransactions(Action<bool> callback);
	}

	public interface IExtensionProvider
	{
		T GetExtension<T>() where T : IStoreExtension;
	}

	// Set by a test's own call only: the receipt that the next purchase answers with (paid). Null: unpaid.
	public static class StoreStandIn
	{
		public static string Receipt { get; set; }
	}

	public static class UnityPurchasing
	{
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			Store store = new Store(listener);
			foreach (string id in builder.productIds)
				store.products.products[id] = new Product(id, null);
			listener.OnInitialized(store, store);
		}

		sealed class Store : IStoreController, IExtensionProvider, IAppleExtensions
		{
			readonly IStoreListener listener;

			internal Store(IStoreListener listener)
			{
				this.listener = listener;
			}

			public ProductCollection products { get; } = new ProductCollection();

			public void InitiatePurchase(Product product)
			{
				string receipt = StoreStandIn.Receipt;
				StoreStandIn.Receipt = null;
				if (receipt == null)
				{
					Debug.Log("[Store] purchase of " + product.id + " not paid");
					listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
					return;
				}
				listener.ProcessPurchase(new PurchaseEventArgs(new Product(product.id, receipt)));
			}

			public T GetExtension<T>() where T : IStoreExtension
			{
				return this is T extension ? extension : default(T);
			}

			// Nothing was ever bought, so nothing is restored.
			public void RestoreTransactions(Action<bool> callback)
			{
				callback(true);
			}
		}
	}
}
