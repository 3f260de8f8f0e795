// Stand-in for Unity IAP (UnityEngine.Purchasing), not the store: every purchase is refused as
// unpaid. Only a test's own call to ApproveNextPurchase makes it approve one.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing {
	/// <summary>
	/// Keeps products in memory: Initialize turns each id added to the builder into a product and
	/// calls OnInitialized before it returns, where Unity IAP reports initialization later; an
	/// approved purchase sets hasReceipt and goes to ProcessPurchase, whose result is ignored here.
	/// </summary>
	public enum ProductType { Consumable, NonConsumable, Subscription }
	public enum PurchaseProcessingResult { Complete, Pending }
	public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }
	public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }

	public class ProductDefinition {
		public string id { get; internal set; }
	}

	public class Product {
		public ProductDefinition definition { get; internal set; }
		public bool availableToPurchase { get { return true; } }
		public bool hasReceipt { get; internal set; }
	}

	public class ProductCollection {
		internal readonly List<Product> all = new List<Product>();
		public Product WithID(string id) { return all.FirstOrDefault(p => p.definition.id == id); }
	}

	public class PurchaseEventArgs {
		public Product purchasedProduct { get; internal set; }
	}

	public interface IStoreListener {
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product i, PurchaseFailureReason p);
	}

	public interface IStoreController {
		ProductCollection products { get; }
		void InitiatePurchase(Product product);
	}

	public interface IExtensionProvider {
		T GetExtension<T>() where T : IStoreExtension;
	}

	public interface IStoreExtension { }

	public interface IAppleExtensions : IStoreExtension {
		void RestoreTransactions(Action<bool> callback);
	}

	public class ConfigurationBuilder {
		internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

		public static ConfigurationBuilder Instance(IPurchasingModule module) { return new ConfigurationBuilder(); }

		public ConfigurationBuilder AddProduct(string id, ProductType type) {
			products.Add(new ProductDefinition { id = id });
			return this;
		}
	}

	public class StandardPurchasingModule : IPurchasingModule {
		public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
	}

	public static class UnityPurchasing {
		static bool approveNext;

		/// <summary>For tests alone: the next purchase is approved, with a receipt.</summary>
		public static void ApproveNextPurchase() { approveNext = true; }

		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder) {
			Store store = new Store(listener);
			foreach (ProductDefinition definition in builder.products)
				store.products.all.Add(new Product { definition = definition });
			listener.OnInitialized(store, store);
		}

		class Store : IStoreController, IExtensionProvider {
			readonly IStoreListener listener;
			public ProductCollection products { get; } = new ProductCollection();
			public Store(IStoreListener listener) { this.listener = listener; }

			/// <summary>
			/// Gives the default, null, for every extension, where Unity IAP returns the store's
			/// implementation, so RestoreTransactions cannot be reached through it.
			/// </summary>
			public T GetExtension<T>() where T : IStoreExtension { return default(T); }

			public void InitiatePurchase(Product product) {
				if (!approveNext) {
					listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
					return;
				}
				approveNext = false;
				product.hasReceipt = true;
				listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
			}
		}
	}
}

namespace UnityEngine.Purchasing.Extension {
	public interface IPurchasingModule { }
}
