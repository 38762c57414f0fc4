// Stand-in for the Prime31 Google in-app billing plug-in: calls are recorded and never complete, so nothing is paid.
using System.Collections.Generic;

namespace Prime31
{
	public class GoogleIAB
	{
		public static readonly List<string> Calls = new List<string>();

		public static void init(string publicKey) { Calls.Add("init"); }
		public static void queryInventory(string[] skus) { Calls.Add("queryInventory " + string.Join(",", skus)); }
		public static void consumeProduct(string sku) { Calls.Add("consumeProduct " + sku); }
		public static void purchaseProduct(string sku, string developerPayload) { Calls.Add("purchaseProduct " + sku + " " + developerPayload); }
	}
}
