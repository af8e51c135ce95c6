using UnityEngine;

/// <summary>
/// One diamond pack of the shop: its real-money price per market and the diamonds it gives
/// (DiamondGet = base + bonus of the market, set by the shop). MoneyCost_Cent is the price in cents
/// handed to the payment, set when a pack is bought.
/// </summary>
[System.Serializable]
public class MoneyDiamondRate
{
    public float MoneyCost_CHN;
    public float MoneyCost_ENG;
    public float MoneyCost_Mal_ASEAN;
    public float MoneyCost_Ind_ASEAN;
    public float MoneyCost_Phi_ASEAN;
    public float MoneyCost_Singapore_ASEAN;
    public float MoneyCost_Thai_ASEAN;
    public float MoneyCost_Vit_ASEAN;

    public int MoneyCost_Cent;

    public int DiamondGet;
    public int DiamondGet_CHN;
    public int DiamondGetPlus_CHN;
    public int DiamondGet_ENG;
    public int DiamondGetPlus_ENG;

    /// <summary>
    /// A store's answer for a tier: paid credits the tier's diamonds, saves them and reports the
    /// purchase (price in cents) to analytics; unpaid credits nothing and shows the shop's warning.
    /// </summary>
    public static void StoreAnswered(int tier, bool paid, int cents)
    {
        if (!paid)
        {
            UIPanel_Shop shop = (UIPanel_Shop)Object.FindObjectOfType(typeof(UIPanel_Shop));
            if (shop)
            {
                shop.openPanel_Warning("Purchase Failed");
            }
            return;
        }

        Singleton_GameCurrency.crrtDiamond += Singleton_GameCurrency.Money_Diamond_Tier[tier].DiamondGet;
        Singleton_GameCurrency.Rcd_CrrtDiamond();

        GameManager gm = (GameManager)Object.FindObjectOfType(typeof(GameManager));
        if (gm)
        {
            gm.GoogleAnalyticsTracking_PurchasedDiamond(cents, GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList.ToString(), "USD");
        }
    }
}
