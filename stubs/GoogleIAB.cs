// Stand-in for Prime31's Google Play billing plug-in (not rebuilt): no store is reached, so every
// purchase is left unpaid and nothing is credited.
using UnityEngine;

namespace Prime31
{
	public static class GoogleIAB
	{
		public static string lastProduct;	// the product last asked for

		public static void init(string publicKey) { }

		public static void purchaseProduct(string sku, string developerPayload)
		{
			lastProduct = sku;
			Debug.Log("purchase of " + sku + " unpaid");
		}
	}
}
