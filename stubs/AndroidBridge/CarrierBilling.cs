// Stands in for the carrier-billing plugin behind the Android bridge (see AndroidJavaObject): what it
// detects and answers. Outside UnityEngine's namespace so that a fresh start resets it with the game's
// statics: a payment is answered unpaid unless a test's own call sets Paid. Calls lists the calls made
// on the activity: the method name, then its arguments.
using System.Collections.Generic;

public static class CarrierBilling
{
	public static bool Paid;
	public static string Country = "Malaysia";
	public static readonly List<object[]> Calls = new List<object[]>();
}
