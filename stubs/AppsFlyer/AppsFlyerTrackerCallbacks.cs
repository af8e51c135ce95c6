// Stands in for the AppsFlyer plugin's callback script, with the purchase method the project added to
// its copy: keeps each purchase it is given ("cost,country,currency code"), in memory.
using System.Collections.Generic;
using UnityEngine;

public class AppsFlyerTrackerCallbacks : MonoBehaviour
{
	public readonly List<string> Purchases = new List<string>();

	public void AppsflyerTrackPurchase(int cost, string country, string currencycode)
	{
		Purchases.Add(cost + "," + country + "," + currencycode);
	}
}
