using UnityEngine;

/// <summary>
/// Google Play purchase of a diamond tier (UIPanel_SelectPaymentMethod, which sets the tier's
/// MoneyCost_Cent first). A paid answer credits the tier's diamonds, saves them and reports the
/// purchase to analytics; an unpaid one credits nothing and shows the shop's warning.
/// </summary>
public class GoogleIAP_Control : MonoBehaviour {

	public void Buy(int tier)
	{
		// Product ids count from 1, like the iOS store's.
		GooglePlayBilling.Purchase((tier + 1).ToString(), PurchaseResult);
	}

	void PurchaseResult(string product, bool paid)
	{
		if (!paid)
		{
			UIPanel_Shop shop = (UIPanel_Shop)FindObjectOfType(typeof(UIPanel_Shop));
			if (shop)
			{
				shop.openPanel_Warning("Purchase Failed");
			}
			return;
		}

		MoneyDiamondRate rate = Singleton_GameCurrency.Money_Diamond_Tier[int.Parse(product) - 1];
		Singleton_GameCurrency.crrtDiamond += rate.DiamondGet;
		Singleton_GameCurrency.Rcd_CrrtDiamond();

		GameManager gm = (GameManager)FindObjectOfType(typeof(GameManager));
		if (gm)
		{
			gm.GoogleAnalyticsTracking_PurchasedDiamond(rate.MoneyCost_Cent, GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList.ToString(), "USD");
		}
	}
}
