using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Fresh;

// The diamond shop (regional prices, the busy cover, the three purchase paths) and the first-charge pack.
public class ShopTests
{
	// The map of a build whose switches sell through that path, with its shop open.
	static void OpenShop(string path = "iOS")
	{
		Fresh.Start();
		GamePlaySingletonData.SDKTrigger.b_IOSNative = path == "iOS";
		GamePlaySingletonData.SDKTrigger.b_AseanDCB = path != "iOS";
		GamePlaySingletonData.SDKTrigger.b_GoogleIAP = path == "GooglePlay";
		Fresh.Load("Level_Main", 0.1f);
		Press("UI_MainLevel.ButtonClick_OpenShop");
	}

	// Tier 1 has no bonus (its label hides), tier 2 gets 50 + 10; the price prefix follows the language
	// and, in English, the country (none becomes Malaysia).
	[Fact]
	public void TiersShowTheRegionalPriceAndTheBonus()
	{
		var cases = new (SystemLanguage lang, Country.country country, string cost, string get, string bonus)[]
		{
			(SystemLanguage.English, Country.country.none, "RM: 15", "+50", "Bonus: 10"),
			(SystemLanguage.English, Country.country.Indonesia, "RP: 50000", "+50", "Bonus: 10"),
			(SystemLanguage.English, Country.country.Philippines, "PHP: 250", "+50", "Bonus: 10"),
			(SystemLanguage.English, Country.country.Singapore, "SGD: 7.5", "+50", "Bonus: 10"),
			(SystemLanguage.English, Country.country.Canada, "USD: 5", "+50", "Bonus: 10"),
			(SystemLanguage.Chinese, Country.country.none, "RMB: 30", "50", "+10"),
			(SystemLanguage.Thai, Country.country.none, "THB: 150", "50", "+10"),
			(SystemLanguage.Vietnamese, Country.country.none, "VND: 100000", "50", "+10"),
		};
		foreach (var c in cases)
		{
			Fresh.Start("Level_Main");
			GamePlaySingletonData.selectedLangue = c.lang;
			GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList = c.country;
			Fresh.Wait(0.1f);
			Press("UI_MainLevel.ButtonClick_OpenShop");
			Assert.Equal(c.cost, Text("Button_DiamondTier2/Label_Cost"));
			Assert.Equal(c.get, Text("Button_DiamondTier2/Label_Get"));
			Assert.Equal(c.bonus, Text("Button_DiamondTier2/Label_Get/Label_GetPlus"));
			Assert.Null(GameObject.Find("Button_DiamondTier1/Label_Get/Label_GetPlus"));
			Assert.Equal(60, Singleton_GameCurrency.Money_Diamond_Tier[1].DiamondGet);
		}
		Fresh.NoErrors();
	}

	// The build's own switches (iOS): the store is asked for item "2" under the busy cover; the unpaid
	// answer's warning goes, and the cover closes by itself after 3 s.
	[Fact]
	public void BuyingATierAsksTheStoreUnderTheBusyCover()
	{
		OpenShop();
		Press("UIPanel_Shop.ButtonClick_Buy_DiamondTier2");
		Assert.Equal(new[] { "2" }, IOSStore.Products);
		Assert.NotNull(GameObject.Find("Panel_Shop/BuyingPanel"));
		Fresh.Wait(2.9f);
		Assert.NotNull(GameObject.Find("Panel_Shop/BuyingPanel"));
		Assert.Null(GameObject.Find("Panel_Shop/panel_purchaseWarning"));
		Fresh.Wait(0.2f);
		Assert.Null(GameObject.Find("Panel_Shop/BuyingPanel"));
	}

	// Each path, as the build's switches select it: unpaid first (nothing credited, the failure shown),
	// then paid by the test's own call (tier 2's 50 + 10 diamonds credited and saved).
	[Theory]
	[InlineData("iOS")]
	[InlineData("GooglePlay")]
	[InlineData("Carrier")]
	public void APurchaseCreditsTheTierOnlyWhenPaid(string path)
	{
		OpenShop(path);
		int diamonds = Singleton_GameCurrency.crrtDiamond;
		Func<string> failure = () => path == "Carrier"
			? UnityEngine.Object.FindObjectOfType<AseanPay>().statusText.text
			: Text("panel_purchaseWarning/label_purchaseWarning");
		for (int paid = 0; paid < 2; paid++)
		{
			IOSStore.Paid = GooglePlayBilling.Paid = CarrierBilling.Paid = paid == 1;
			Press("UIPanel_Shop.ButtonClick_Buy_DiamondTier2");
			if (path != "iOS")
			{
				Assert.Equal("USD : 5", Text("Button_GoogleWallet/Animation/Label_Cost"));
				Assert.Equal("RM : 15", Text("Button_TuneDCB/Animation/Label_Cost"));
				Press("UIPanel_SelectPaymentMethod.ButtonClick_SelectMethod_" + (path == "Carrier" ? "TuneDCB" : "GoogleWallet"));
			}
			if (paid == 0)
			{
				Assert.Equal(path == "Carrier" ? "Status Code : 104" : "Purchase Failed", failure());
				Assert.Equal(diamonds, Singleton_GameCurrency.crrtDiamond);
			}
			Fresh.NoErrors();
		}
		Assert.Equal(diamonds + 60, Singleton_GameCurrency.crrtDiamond);
		Assert.Equal(diamonds + 60, PlayerPrefs.GetInt("crrtDiamond"));
		Assert.Equal(path == "iOS" ? 2 : 0, IOSStore.Products.Count);
		Assert.Equal(path == "GooglePlay" ? 2 : 0, GooglePlayBilling.Products.Count);
		Assert.Equal(path == "Carrier" ? 2 : 0, CarrierBilling.Calls.Count(c => (string)c[0] == "AseandcbPayDetect"));
	}

	// Too few diamonds opens the shop and gives nothing; with 150 or more the pack takes 150, gives 500
	// coins and its items, saves them with its flag, and its map button hides.
	[Fact]
	public void FirstChargePackTradesDiamondsForCoinsAndItems()
	{
		Fresh.Map();
		int coins = Singleton_GameCurrency.crrtCoin, diamonds = Singleton_GameCurrency.crrtDiamond;
		int[] items = (int[])Data_Singleton.itemSkillNumber.Clone();
		Assert.True(diamonds < 150);
		Press("UI_MainLevel.ButtonClick_OpenFirstChargePack");
		Press("UIPanel_FirstChargePack.BttnClick_buy");
		Assert.NotNull(GameObject.Find("Panel_Shop"));
		Assert.Equal(diamonds, Singleton_GameCurrency.crrtDiamond);
		Assert.Equal(coins, Singleton_GameCurrency.crrtCoin);
		Assert.Equal(items, Data_Singleton.itemSkillNumber);
		Assert.Equal(0, Data_Singleton.firstChargePackReceived);

		Press("UIPanel_Shop.ButtonClick_Close");
		Singleton_GameCurrency.crrtDiamond = 200;
		Press("UIPanel_FirstChargePack.BttnClick_buy");
		Assert.Equal(50, PlayerPrefs.GetInt("crrtDiamond"));
		Assert.Equal(coins + 500, PlayerPrefs.GetInt("crrtCoin"));
		Assert.Equal(1, PlayerPrefs.GetInt("firstChargePackReceived"));
		int[] gift = { 20, 20, 20, 10, 0, 15, 15, 0 };
		for (int i = 0; i < gift.Length; i++)
			Assert.Equal(items[i] + gift[i], PlayerPrefs.GetInt("itemSkillNumber" + i));
		Assert.Null(GameObject.Find("Panel_FirstChargePack"));
		Assert.Null(GameObject.Find("Anchor_ButtomRight/Button_FirstChargePack"));
		Fresh.NoErrors();
	}
}
