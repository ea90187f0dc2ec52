// Stand-in for Stan's Assets Ultimate Mobile billing (UM_InAppPurchaseManager): not the vendor's code.
// No store behind it: the host registers the products (RegisterProduct), Init() connects at once,
// and every purchase comes back UNPAID unless a test called PayNextPurchaseForTest() just before it.
using System;
using System.Collections.Generic;

namespace UM
{
	public class UM_InAppProduct
	{
		public string id { get; set; }
		public bool IsConsumable { get; set; }
		public string Title { get; set; }
		public string Description { get; set; }
		public string LocalizedPrice { get; set; }
		public string IOSId { get; set; }
		public string AndroidId { get; set; }
		public string WP8Id { get; set; }
	}

	public class UM_BillingConnectionResult
	{
		public bool isSuccess { get; }
		public UM_BillingConnectionResult(bool success) { isSuccess = success; }
	}

	public class UM_PurchaseResult
	{
		public bool isSuccess { get; }
		public UM_InAppProduct product { get; }
		public UM_PurchaseResult(bool success, UM_InAppProduct product) { isSuccess = success; this.product = product; }
	}

	public class UM_InAppPurchaseManager
	{
		public static event Action<UM_BillingConnectionResult> OnBillingConnectFinishedAction;
		public static event Action<UM_PurchaseResult> OnPurchaseFlowFinishedAction;

		static readonly List<UM_InAppProduct> products = new List<UM_InAppProduct>();
		static bool payNext;
		bool connected;

		// Store settings: the host registers the products the store sells (same id replaces).
		public static void RegisterProduct(UM_InAppProduct product)
		{
			products.RemoveAll(p => p.id == product.id);
			products.Add(product);
		}

		// Only for tests: the next Purchase() is paid (one purchase only).
		public static void PayNextPurchaseForTest() { payNext = true; }

		public List<UM_InAppProduct> InAppProducts => products;

		public void Init()
		{
			connected = true;
			OnBillingConnectFinishedAction?.Invoke(new UM_BillingConnectionResult(true));
		}

		public void Purchase(string id)
		{
			UM_InAppProduct product = products.Find(p => p.id == id);
			bool paid = payNext && connected && product != null;
			payNext = false;
			OnPurchaseFlowFinishedAction?.Invoke(new UM_PurchaseResult(paid, product ?? new UM_InAppProduct { id = id }));
		}
	}
}
