// Stands in for the iOS App Store purchase of the iOS native plugin: a purchase is answered unpaid
// unless a test sets Paid. Products lists the product ids asked for.
using System;
using System.Collections.Generic;

public static class IOSStore
{
	public static bool Paid;
	public static readonly List<string> Products = new List<string>();

	public static void BuyProduct(string productId, Action<string, bool> onResult)
	{
		Products.Add(productId);
		onResult(productId, Paid);
	}
}
