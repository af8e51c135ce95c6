/*
 * Runs the diamond shop screen: it labels each tier button with a price and diamond count, and it
 * starts a purchase when one is pressed. Initial fills the labels from
 * Singleton_GameCurrency.Money_Diamond_Tier according to language, and for English also by
 * country. It writes each tier's DiamondGet total, which later purchase code reads. Buy_Diamond
 * either opens the payment-method panel, with the tier recorded in
 * Data_Singleton.currentPurchaseTier, or buys through iOS native. A BuyingPanel cover is shown
 * during a buy and closed by a 3-second timer or the close buttons, and warnings hide themselves
 * after 2 seconds.
 */
using System;
using System.Collections;
using UnityEngine;

public class UIPanel_Shop : MonoBehaviour
{
	public GameObject panel_SelectPaymentMethod;

	public GameObject panel_purchaseWarning;

	public UILabel label_purchaseWarning;

	/// <summary>
	/// Tier buttons in tier order. Index i pairs with Money_Diamond_Tier[i], so the currency table
	/// needs at least this many entries.
	/// </summary>
	public GameObject[] Button_Diamond;

	/// <summary>
	/// Filled in Initial with the same indexing as Button_Diamond; the Get and GetPlus arrays below
	/// follow the same rule.
	/// </summary>
	private UILabel[] LabelDiamond_Cost;

	private UILabel[] LabelDiamond_Get;

	private UILabel[] LabelDiamond_GetPlus;

	public GameObject Button_Life;

	private UILabel LabelLife_Cost;

	private GameObject BuyingPanel;

	private GameManager gamemanager;

	public string status = "Start";

	/// <summary>
	/// Text trace of the last tier button pressed, written by the click handlers and again by
	/// Buy_Diamond.
	/// </summary>
	private string state = "start";

	/// <summary>
	/// Initial runs only here, once, so prices and counts are not rebuilt on later enables.
	/// </summary>
	private void Start()
	{
		Initial();
	}

	/// <summary>
	/// Runs on every activation, and on the first one before Start. It restarts the tweens and
	/// hides the warning and payment-method panels so neither stays open from a previous visit.
	/// </summary>
	private void OnEnable()
	{
		PlayUIAnimation();
		state = "on enable";
		panel_purchaseWarning.SetActive(false);
		panel_SelectPaymentMethod.SetActive(false);
	}

	/// <summary>
	/// Rewinds every active UITweener under this object and plays it forward.
	/// GetComponentsInChildren returns an empty array when none exist, so the loop then does
	/// nothing.
	/// </summary>
	public void PlayUIAnimation()
	{
		UITweener[] tweens = base.transform.GetComponentsInChildren<UITweener>();
		if (tweens != null)
		{
			for (int i = 0; i < tweens.Length; i++)
			{
				tweens[i].ResetToBeginning();
				tweens[i].PlayForward();
			}
		}
	}

	private void OnGUI()
	{
	}

	/// <summary>
	/// Caches the GameManager and the BuyingPanel cover, hiding the cover. Then, for each tier
	/// button, it finds three labels and writes them according to selectedLangue. Languages other
	/// than the four handled leave the labels as they are and DiamondGet unchanged.
	/// </summary>
	private void Initial()
	{
		gamemanager = (GameManager)UnityEngine.Object.FindObjectOfType(typeof(GameManager));
		BuyingPanel = base.transform.FindChild("BuyingPanel").gameObject;
		BuyingPanel.SetActive(false);
		LabelDiamond_Cost = new UILabel[Button_Diamond.Length];
		LabelDiamond_Get = new UILabel[Button_Diamond.Length];
		LabelDiamond_GetPlus = new UILabel[Button_Diamond.Length];
		for (int i = 0; i < Button_Diamond.Length; i++)
		{
			LabelDiamond_Cost[i] = Button_Diamond[i].transform.FindChild("Label_Cost").GetComponent<UILabel>();
			LabelDiamond_Get[i] = Button_Diamond[i].transform.FindChild("Label_Get").GetComponent<UILabel>();
			LabelDiamond_GetPlus[i] = Button_Diamond[i].transform.FindChild("Label_Get/Label_GetPlus").GetComponent<UILabel>();
			// With a null currency table the labels are still cached but keep their scene text.
			if (Singleton_GameCurrency.Money_Diamond_Tier != null)
			{
				if (GamePlaySingletonData.selectedLangue == SystemLanguage.Chinese)
				{
					// DiamondGet is set to base plus bonus, for example 100 + 20 = 120. The
					// payment panel's reward text reads it, so Initial must have run before a
					// purchase.
					Singleton_GameCurrency.Money_Diamond_Tier[i].DiamondGet = Singleton_GameCurrency.Money_Diamond_Tier[i].DiamondGet_CHN + Singleton_GameCurrency.Money_Diamond_Tier[i].DiamondGetPlus_CHN;
					LabelDiamond_Cost[i].text = "RMB: " + Singleton_GameCurrency.Money_Diamond_Tier[i].MoneyCost_CHN;
					LabelDiamond_Get[i].text = Singleton_GameCurrency.Money_Diamond_Tier[i].DiamondGet_CHN.ToString();
					// A zero bonus hides the bonus label, and a nonzero bonus shows as "+N".
					if (Singleton_GameCurrency.Money_Diamond_Tier[i].DiamondGetPlus_CHN == 0)
					{
						LabelDiamond_GetPlus[i].gameObject.SetActive(false);
					}
					else
					{
						LabelDiamond_GetPlus[i].text = "+" + Singleton_GameCurrency.Money_Diamond_Tier[i].DiamondGetPlus_CHN;
					}
				}
				else if (GamePlaySingletonData.selectedLangue == SystemLanguage.English)
				{
					// An unset country is changed to Malaysia in the shared GamePlaySingletonData,
					// which Buy_Diamond and the payment panel later read.
					if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.none)
					{
						GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList = Country.country.Malaysia;
					}
					if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Malaysia)
					{
						LabelDiamond_Cost[i].text = "RM: " + Singleton_GameCurrency.Money_Diamond_Tier[i].MoneyCost_Mal_ASEAN;
					}
					else if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Indonesia)
					{
						LabelDiamond_Cost[i].text = "RP: " + Singleton_GameCurrency.Money_Diamond_Tier[i].MoneyCost_Ind_ASEAN;
					}
					else if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Philippines)
					{
						LabelDiamond_Cost[i].text = "PHP: " + Singleton_GameCurrency.Money_Diamond_Tier[i].MoneyCost_Phi_ASEAN;
					}
					else if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Singapore)
					{
						LabelDiamond_Cost[i].text = "SGD: " + Singleton_GameCurrency.Money_Diamond_Tier[i].MoneyCost_Singapore_ASEAN;
					}
					else if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.none)
					{
						LabelDiamond_Cost[i].text = "No Country Detected!!!";
					}
					else
					{
						// Any other country shows the USD price MoneyCost_ENG.
						LabelDiamond_Cost[i].text = "USD: " + Singleton_GameCurrency.Money_Diamond_Tier[i].MoneyCost_ENG;
					}
					Singleton_GameCurrency.Money_Diamond_Tier[i].DiamondGet = Singleton_GameCurrency.Money_Diamond_Tier[i].DiamondGet_ENG + Singleton_GameCurrency.Money_Diamond_Tier[i].DiamondGetPlus_ENG;
					// English shows the base count with a leading "+" and the bonus as "Bonus: N".
					LabelDiamond_Get[i].text = "+" + Singleton_GameCurrency.Money_Diamond_Tier[i].DiamondGet_ENG;
					if (Singleton_GameCurrency.Money_Diamond_Tier[i].DiamondGetPlus_ENG == 0)
					{
						LabelDiamond_GetPlus[i].gameObject.SetActive(false);
					}
					else
					{
						LabelDiamond_GetPlus[i].text = "Bonus: " + Singleton_GameCurrency.Money_Diamond_Tier[i].DiamondGetPlus_ENG;
					}
				}
				else if (GamePlaySingletonData.selectedLangue == SystemLanguage.Thai)
				{
					// Thai and Vietnamese reuse the English diamond counts and differ only in
					// price field and currency prefix.
					Singleton_GameCurrency.Money_Diamond_Tier[i].DiamondGet = Singleton_GameCurrency.Money_Diamond_Tier[i].DiamondGet_ENG + Singleton_GameCurrency.Money_Diamond_Tier[i].DiamondGetPlus_ENG;
					LabelDiamond_Cost[i].text = "THB: " + Singleton_GameCurrency.Money_Diamond_Tier[i].MoneyCost_Thai_ASEAN;
					LabelDiamond_Get[i].text = Singleton_GameCurrency.Money_Diamond_Tier[i].DiamondGet_ENG.ToString();
					if (Singleton_GameCurrency.Money_Diamond_Tier[i].DiamondGetPlus_ENG == 0)
					{
						LabelDiamond_GetPlus[i].gameObject.SetActive(false);
					}
					else
					{
						LabelDiamond_GetPlus[i].text = "+" + Singleton_GameCurrency.Money_Diamond_Tier[i].DiamondGetPlus_ENG;
					}
				}
				else if (GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese)
				{
					Singleton_GameCurrency.Money_Diamond_Tier[i].DiamondGet = Singleton_GameCurrency.Money_Diamond_Tier[i].DiamondGet_ENG + Singleton_GameCurrency.Money_Diamond_Tier[i].DiamondGetPlus_ENG;
					LabelDiamond_Cost[i].text = "VND: " + Singleton_GameCurrency.Money_Diamond_Tier[i].MoneyCost_Vit_ASEAN;
					LabelDiamond_Get[i].text = Singleton_GameCurrency.Money_Diamond_Tier[i].DiamondGet_ENG.ToString();
					if (Singleton_GameCurrency.Money_Diamond_Tier[i].DiamondGetPlus_ENG == 0)
					{
						LabelDiamond_GetPlus[i].gameObject.SetActive(false);
					}
					else
					{
						LabelDiamond_GetPlus[i].text = "+" + Singleton_GameCurrency.Money_Diamond_Tier[i].DiamondGetPlus_ENG;
					}
				}
			}
		}
	}

	public void ButtonClikc_Buy_InfiniteLife()
	{
		// Only logs; no purchase is started.
		UnityEngine.MonoBehaviour.print("Buy Diamond infinite life ");
	}

	/// <summary>
	/// Each tier handler passes a zero-based index, so Tier1 maps to Money_Diamond_Tier[0] and
	/// Tier6 to [5].
	/// </summary>
	public void ButtonClick_Buy_DiamondTier1()
	{
		state = "button    0";
		Buy_Diamond(0);
	}

	public void ButtonClick_Buy_DiamondTier2()
	{
		state = "button    1";
		Buy_Diamond(1);
	}

	public void ButtonClick_Buy_DiamondTier3()
	{
		state = "button   2 ";
		Buy_Diamond(2);
	}

	public void ButtonClick_Buy_DiamondTier4()
	{
		state = "button   3 ";
		Buy_Diamond(3);
	}

	public void ButtonClick_Buy_DiamondTier5()
	{
		state = "button   4 ";
		Buy_Diamond(4);
	}

	public void ButtonClick_Buy_DiamondTier6()
	{
		state = "button   5 ";
		Buy_Diamond(5);
	}

	/// <summary>
	/// Shows the cover, then takes one path. With b_AseanDCB it records the tier and opens the
	/// method panel priced for the selected country. Otherwise, if b_IOSNative is set and an
	/// IOSNative_Control exists, it buys directly.
	/// </summary>
	private void Buy_Diamond(int tier)
	{
		state = "button pressed   " + tier;
		BuyingPanel.SetActive(true);
		if (GamePlaySingletonData.SDKTrigger.b_AseanDCB)
		{
			// Must be set before Refresh and before either method button is pressed, since those
			// read the tier from this shared field.
			Data_Singleton.currentPurchaseTier = tier;
			// Activating the panel runs its OnEnable first, which caches its labels before Refresh
			// uses them.
			panel_SelectPaymentMethod.SetActive(true);
			string currencyCode = "USD";
			if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Indonesia)
			{
				// Uses the same float-to-cents int.Parse as the payment panel, which writes
				// MoneyCost_Cent again when a method is chosen.
				Singleton_GameCurrency.Money_Diamond_Tier[tier].MoneyCost_Cent = int.Parse((Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].MoneyCost_Ind_ASEAN * 100f).ToString());
				currencyCode = "RP";
				panel_SelectPaymentMethod.GetComponent<UIPanel_SelectPaymentMethod>().Refresh(Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].MoneyCost_ENG.ToString(), Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].MoneyCost_Ind_ASEAN.ToString(), currencyCode);
			}
			else if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Malaysia)
			{
				Singleton_GameCurrency.Money_Diamond_Tier[tier].MoneyCost_Cent = int.Parse((Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].MoneyCost_Mal_ASEAN * 100f).ToString());
				currencyCode = "RM";
				panel_SelectPaymentMethod.GetComponent<UIPanel_SelectPaymentMethod>().Refresh(Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].MoneyCost_ENG.ToString(), Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].MoneyCost_Mal_ASEAN.ToString(), currencyCode);
			}
			else if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Philippines)
			{
				Singleton_GameCurrency.Money_Diamond_Tier[tier].MoneyCost_Cent = int.Parse((Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].MoneyCost_Phi_ASEAN * 100f).ToString());
				currencyCode = "PHP";
				panel_SelectPaymentMethod.GetComponent<UIPanel_SelectPaymentMethod>().Refresh(Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].MoneyCost_ENG.ToString(), Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].MoneyCost_Phi_ASEAN.ToString(), currencyCode);
			}
			else if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Singapore)
			{
				Singleton_GameCurrency.Money_Diamond_Tier[tier].MoneyCost_Cent = int.Parse((Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].MoneyCost_Singapore_ASEAN * 100f).ToString());
				currencyCode = "SGD";
				panel_SelectPaymentMethod.GetComponent<UIPanel_SelectPaymentMethod>().Refresh(Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].MoneyCost_ENG.ToString(), Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].MoneyCost_Singapore_ASEAN.ToString(), currencyCode);
			}
			else
			{
				// Countries outside the four get zero cents and an empty local price, so the
				// carrier label reads "no country detect : ".
				Singleton_GameCurrency.Money_Diamond_Tier[tier].MoneyCost_Cent = 0;
				currencyCode = "no country detect";
				panel_SelectPaymentMethod.GetComponent<UIPanel_SelectPaymentMethod>().Refresh(Singleton_GameCurrency.Money_Diamond_Tier[Data_Singleton.currentPurchaseTier].MoneyCost_ENG.ToString(), string.Empty, currencyCode);
			}
		}
		else if (GamePlaySingletonData.SDKTrigger.b_IOSNative && (bool)UnityEngine.Object.FindObjectOfType(typeof(IOSNative_Control)))
		{
			IOSNative_Control iOSNative_Control = (IOSNative_Control)UnityEngine.Object.FindObjectOfType(typeof(IOSNative_Control));
			// iOS item ids are one-based strings, so tier 0 is sent as "1".
			iOSNative_Control.IOS_BuyItem((tier + 1).ToString());
		}
		// Runs on every path, including when neither SDK flag is set.
		Coroutine_CloseBuyingPanel();
	}

	private void Coroutine_CloseBuyingPanel()
	{
		// Each buy starts its own timer, and whichever finishes first closes the cover.
		StartCoroutine("waitCloseBuyPanel");
	}

	private IEnumerator waitCloseBuyPanel()
	{
		yield return new WaitForSeconds(3f);
		CloseBuyingCoverPanel();
	}

	public void ButtonClick_ClosePayMethod()
	{
		panel_SelectPaymentMethod.SetActive(false);
		CloseBuyingCoverPanel();
	}

	public void ButtonClick_Close()
	{
		CloseBuyingCoverPanel();
		base.gameObject.SetActive(false);
	}

	/// <summary>
	/// Looks the cover up again when the reference is null, for example before Initial has run, and
	/// deactivates it only while it is active.
	/// </summary>
	public void CloseBuyingCoverPanel()
	{
		if (BuyingPanel == null)
		{
			BuyingPanel = base.transform.FindChild("BuyingPanel").gameObject;
		}
		if (BuyingPanel && BuyingPanel.activeSelf)
		{
			BuyingPanel.SetActive(false);
		}
	}

	public void CloseCanvas()
	{
		// Forwards to AseanDCB_Control.CloseCanvas only when one exists in the scene.
		if ((bool)UnityEngine.Object.FindObjectOfType(typeof(AseanDCB_Control)))
		{
			AseanDCB_Control aseanDCB_Control = (AseanDCB_Control)UnityEngine.Object.FindObjectOfType(typeof(AseanDCB_Control));
			aseanDCB_Control.CloseCanvas();
		}
	}

	/// <summary>
	/// Shows the text for 2 seconds. A second call within that time starts another timer, so the
	/// earlier timer can hide the newer message sooner.
	/// </summary>
	public void openPanel_Warning(string text)
	{
		panel_purchaseWarning.SetActive(true);
		label_purchaseWarning.text = text;
		StartCoroutine("closeWarningPanel");
	}

	private IEnumerator closeWarningPanel()
	{
		yield return new WaitForSeconds(2f);
		closePanel_Warning();
	}

	public void closePanel_Warning()
	{
		panel_purchaseWarning.SetActive(false);
	}
}
