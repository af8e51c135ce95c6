// Stands in for Google Play in-app billing: a purchase is answered unpaid unless a test sets Paid.
// Products lists the product ids asked for.
using System;
using System.Collections.Generic;

public static class GooglePlayBilling
{
	public static bool Paid;
	public static readonly List<string> Products = new List<string>();

	public static void Purchase(string productId, Action<string, bool> onResult)
	{
		Products.Add(productId);
		onResult(productId, Paid);
	}
}
