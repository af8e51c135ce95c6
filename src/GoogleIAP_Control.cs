using UnityEngine;

/// <summary>
/// Google Play purchase of a diamond tier (UIPanel_SelectPaymentMethod, which sets the tier's
/// MoneyCost_Cent first, the price reported for it).
/// </summary>
public class GoogleIAP_Control : MonoBehaviour {

	public void Buy(int tier)
	{
		// Product ids count from 1, like the iOS store's.
		GooglePlayBilling.Purchase((tier + 1).ToString(), PurchaseResult);
	}

	void PurchaseResult(string product, bool paid)
	{
		int tier = int.Parse(product) - 1;
		MoneyDiamondRate.StoreAnswered(tier, paid, Singleton_GameCurrency.Money_Diamond_Tier[tier].MoneyCost_Cent);
	}
}
