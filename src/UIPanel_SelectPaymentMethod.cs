/*
 * Shows the two payment choices for the diamond tier being bought and starts the chosen purchase.
 * UIPanel_Shop.Buy_Diamond sets Data_Singleton.currentPurchaseTier and calls Refresh to fill the
 * price labels. Each click handler reads the tier from that shared field, writes its
 * MoneyCost_Cent in cents, and hands off to AseanPay or GoogleIAP_Control found in the scene. Iniz
 * caches the child labels once, so Refresh works whether or not OnEnable has already run.
 */
using System;
using UnityEngine;

public class UIPanel_SelectPaymentMethod : MonoBehaviour
{
	private UILabel labelCost_GoogleWallet;

	private UILabel labelCost_TuneDCB;

	private GameObject panel_ButtonGoogleWallet;

	/// <summary>
	/// Set once Iniz has done its child lookups, so later enables and refreshes skip the FindChild
	/// calls.
	/// </summary>
	private bool initials;

	private void OnEnable()
	{
		Iniz();
	}

	/// <summary>
	/// Finds the two cost labels and the Google Wallet panel by fixed child paths, then hides the
	/// panel. FindChild returns null for a missing path, so GetComponent or .gameObject would then
	/// throw NullReferenceException.
	/// </summary>
	private void Iniz()
	{
		if (!initials)
		{
			labelCost_GoogleWallet = base.transform.FindChild("Button_GoogleWallet/Animation/Label_Cost").GetComponent<UILabel>();
			labelCost_TuneDCB = base.transform.FindChild("Button_TuneDCB/Animation/Label_Cost").GetComponent<UILabel>();
			panel_ButtonGoogleWallet = base.transform.FindChild("Panel_ButtonGoogleWallet").gameObject;
			panel_ButtonGoogleWallet.SetActive(false);
			initials = true;
		}
	}

	/// <summary>
	/// Takes prices already as strings. For example, ("0.99", "4.9", "RM") shows "USD : 0.99" and
	/// "RM : 4.9".
	/// </summary>
	public void Refresh(string usd, string currency, string currencyCode)
	{
		Iniz();
		labelCost_GoogleWallet.text = "USD : " + usd;
		labelCost_TuneDCB.text = currencyCode + " : " + currency;
		// The Google Wallet panel is hidden on every refresh and shown only when the USD string
		// equals "0.3". This is a string compare, so "0.30" does not match.
		panel_ButtonGoogleWallet.SetActive(false);
		if (usd == "0.3")
		{
			panel_ButtonGoogleWallet.SetActive(true);
		}
	}

	/// <summary>
	/// Does nothing unless b_AseanDCB is set. Stores the tier's price in cents for the selected
	/// country, with any country other than the four named using the Singapore price, then starts
	/// the carrier-billing buy.
	/// </summary>
	public void ButtonClick_SelectMethod_TuneDCB()
	{
		if (GamePlaySingletonData.SDKTrigger.b_AseanDCB)
		{
			if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Indonesia)
			{
				// int.Parse reads the printed float, so it succeeds only when price*100 prints as
				// a whole number. For example, 2.5 gives "250", while a result such as "199.9"
				// throws FormatException.
				Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].MoneyCost_Cent = int.Parse((Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].MoneyCost_Ind_ASEAN * 100f).ToString());
			}
			else if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Malaysia)
			{
				Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].MoneyCost_Cent = int.Parse((Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].MoneyCost_Mal_ASEAN * 100f).ToString());
			}
			else if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Philippines)
			{
				Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].MoneyCost_Cent = int.Parse((Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].MoneyCost_Phi_ASEAN * 100f).ToString());
			}
			else if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Singapore)
			{
				Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].MoneyCost_Cent = int.Parse((Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].MoneyCost_Singapore_ASEAN * 100f).ToString());
			}
			else
			{
				Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].MoneyCost_Cent = int.Parse((Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].MoneyCost_Singapore_ASEAN * 100f).ToString());
			}
			// Entry order is fixed by what AseanPay.callAseanBuy_DetectCountry expects; only the Malaysia
			// entry is scaled by 100, the others are sent as plain prices, and the fifth is always
			// "0".
			string[] products = new string[6]
			{
				(Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].MoneyCost_Mal_ASEAN * 100f).ToString(),
				Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].MoneyCost_Ind_ASEAN.ToString(),
				Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].MoneyCost_Phi_ASEAN.ToString(),
				Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].MoneyCost_Singapore_ASEAN.ToString(),
				"0",
				Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].MoneyCost_Thai_ASEAN.ToString()
			};
			UnityEngine.MonoBehaviour.print(Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].DiamondGet + " Diamonds");
			((AseanPay)UnityEngine.Object.FindObjectOfType(typeof(AseanPay))).callAseanBuy_DetectCountry("BuyDiamond", products, Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].DiamondGet_ENG + "Diamonds");
			// Written to PlayerPrefs only after the buy call returns without throwing.
			PlayerPrefs.SetString("AseanDCBReward", Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].DiamondGet + " Diamonds");
		}
	}

	/// <summary>
	/// Runs only when b_GoogleIAP is set. Converts MoneyCost_ENG to cents the same way (0.99 gives
	/// "99"), then passes the tier index rather than the price to GoogleIAP_Control.Buy.
	/// </summary>
	public void ButtonClick_SelectMethod_GoogleWallet()
	{
		if (GamePlaySingletonData.SDKTrigger.b_GoogleIAP)
		{
			Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].MoneyCost_Cent = int.Parse((Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].MoneyCost_ENG * 100f).ToString());
			GoogleIAP_Control googleIAP_Control = (GoogleIAP_Control)UnityEngine.Object.FindObjectOfType(typeof(GoogleIAP_Control));
			googleIAP_Control.Buy(Data_Singleton.currentPurchaseTier);
		}
	}
}
