/*
 * Starts in-app purchases by calling methods on the current Android activity through Unity's Java
 * bridge, passing the country, message, amount, reward and app credentials. showMessage then takes
 * the result as a comma-separated string and grants diamonds. Start reads a country string from
 * the activity field AseandcbPayDetect and finds the shop panel once. The buy methods store
 * countryName, reward and MoneyCost on this component, and showMessage reads them back to choose
 * the success codes and the diamond amount, so a buy call must come before its matching result.
 * CloseShopCoverPanel hides the shop's cover panel and the canvas of any parent AseanDCB_Control.
 */
using UnityEngine;
using UnityEngine.UI;

public class AseanPay : MonoBehaviour
{

	/// <summary>
	/// Found once in Start, so it is null when no UIPanel_Shop exists at that moment;
	/// CloseShopCoverPanel checks it before use.
	/// </summary>
	UIPanel_Shop shop;


    /// <summary>
    /// Used only by setCountry, which turns the value into the country string that callAseanBuy
    /// sends.
    /// </summary>
    public enum countryList
    {
        Malaysia,Indonesia,Philippines
    }
    /// <summary>
    /// countryName chooses the branch in showMessage; it comes from the activity in Start and is
    /// overwritten only by callAseanBuy_New. appID and appSec are public, are set in the Inspector
    /// or by other scripts, and are passed unchanged to every Java call.
    /// </summary>
    public string countryName, message, amount, reward, appID, appSec;
    public countryList country;
    /// <summary>
    /// showMessage overwrites this for failures and non-diamond rewards; a successful diamond grant
    /// leaves it as it was.
    /// </summary>
    public string status = "Start";
    /// <summary>
    /// Both must be assigned before showMessage runs, because it writes to them on every call.
    /// </summary>
    public Text referenceText, statusText;
    void Start()
    {
        // AndroidJavaClass only works in the Android player, so this Start and every buy method
        // need a device build.
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        // Get reads a Java field rather than calling a method; the string it returns is the
        // default country for showMessage.
        countryName = currentActivity.Get<string>("AseandcbPayDetect");
		shop = (UIPanel_Shop)FindObjectOfType(typeof(UIPanel_Shop));
    }

    /// <summary>
    /// Sends the Inspector-chosen country but does not update countryName, so showMessage still
    /// branches on the value read in Start.
    /// </summary>
    public void callAseanBuy()
    { 
        //call country first
        string tempCountry = setCountry(country, countryName);
            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            // The activity passes itself as the first argument, followed by six strings; the Java
            // side must accept this exact order.
            currentActivity.Call("callPayMethod", currentActivity, tempCountry, message, amount, reward, appID, appSec);
    }

    /// <summary>
    /// Set only by callAseanBuy_New, so after the other buy paths it stays 0 or keeps the previous
    /// purchase's cost, and that value reaches the analytics call.
    /// </summary>
    int MoneyCost = 0;
    /// <summary>
    /// The amount parameter shadows the field of the same name, so the field is left untouched and
    /// only the argument goes to Java.
    /// </summary>
    public void callAseanBuy_New(string countryname, string msg, string amount, string rwd, int cost)
    {
        print(countryname + "    " + msg + "    " + amount + "   " + rwd);
        // Storing the country here makes the later showMessage use the success codes of the
        // country actually sent.
        countryName = countryname;
        reward = rwd;
        MoneyCost = cost;//for Analytics purpose
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("callPayMethod", currentActivity, countryname, msg, amount, rwd, appID, appSec);
    }

    /// <summary>
    /// Only reward is stored; countryName and MoneyCost keep their earlier values for the next
    /// showMessage.
    /// </summary>
    public void callAseanBuy_DetectCountry(string msg, string[] amount, string rwd)
    {
        reward = rwd;
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");

        string countryDetect = currentActivity.Get<string>("AseandcbPayDetect");
        // Calls a Java method that shares its name with the field read on the line above; the
        // amount array goes over as a Java string array.
        currentActivity.Call("AseandcbPayDetect", currentActivity, msg, amount, rwd, appID, appSec);
       
    }


    /// <summary>
    /// Example: choices = Philippines returns "Philippines" whatever tempCountry held.
    /// </summary>
    public string setCountry(countryList choices, string tempCountry)
    {
        switch (choices)
        {
            case countryList.Malaysia:
                tempCountry = "Malaysia";
                break;
            case countryList.Indonesia:
                tempCountry = "Indonesia";
                break;
            case countryList.Philippines:
                tempCountry = "Philippines";
                break;
        }
        return tempCountry;
    }



    #region Asean Updater
    /// <summary>
    /// These keep the last parsed result until the next showMessage.
    /// </summary>
    string[] strArray;
    string statCode, refCode;

    public void showMessage(string message)
    {

        // Example: "100,ABC123" gives statCode "100" and refCode "ABC123". Text after a second
        // comma is ignored, and a message with no comma throws IndexOutOfRangeException on the
        // next line before any label changes.
        strArray = message.Split(',');
        statCode = strArray[0]; refCode = strArray[1];
        statusText.text = "Status Code : " +statCode; referenceText.text = "Reference Code : " +refCode;


        // Needed only by the success branches; if it is null, the analytics call throws after the
        // diamonds are already added.
        GameManager gm = (GameManager)FindObjectOfType(typeof(GameManager));
      //By Country
        switch (countryName)
        {
            case "Malaysia":
                if (statCode == "100" || statCode=="0")
                {
					// Bigger packs give more than their names: 10→10, 50→60, 100→125, 150→210,
					// 300→400, 600→750. In each branch the total is raised before Rcd_CrrtDiamond
					// is called, then the purchase is reported with MoneyCost and the country.
					if (reward == "10Diamonds") {
						Singleton_GameCurrency.crrtDiamond += 10;
                        Singleton_GameCurrency.Rcd_CrrtDiamond();
						gm.GoogleAnalyticsTracking_PurchasedDiamond (MoneyCost, "Malaysia");
					} else if (reward == "50Diamonds") {
						Singleton_GameCurrency.crrtDiamond += 60;
                        Singleton_GameCurrency.Rcd_CrrtDiamond();
						gm.GoogleAnalyticsTracking_PurchasedDiamond (MoneyCost, "Malaysia");
					} else if (reward == "100Diamonds") {
						Singleton_GameCurrency.crrtDiamond += 125;
                        Singleton_GameCurrency.Rcd_CrrtDiamond();
						gm.GoogleAnalyticsTracking_PurchasedDiamond (MoneyCost, "Malaysia");
					} else if (reward == "150Diamonds") {
						Singleton_GameCurrency.crrtDiamond += 210;
                        Singleton_GameCurrency.Rcd_CrrtDiamond();
						gm.GoogleAnalyticsTracking_PurchasedDiamond (MoneyCost, "Malaysia");
					} else if (reward == "300Diamonds") {
						Singleton_GameCurrency.crrtDiamond += 400;
                        Singleton_GameCurrency.Rcd_CrrtDiamond();
						gm.GoogleAnalyticsTracking_PurchasedDiamond (MoneyCost, "Malaysia");
					} else if (reward == "600Diamonds") {
						Singleton_GameCurrency.crrtDiamond += 750;
                        Singleton_GameCurrency.Rcd_CrrtDiamond();
						gm.GoogleAnalyticsTracking_PurchasedDiamond (MoneyCost, "Malaysia");
					}else if (reward == "getanotherreward")
                    {
						status = "willgetanotherreward";
                        Debug.Log("willgetanotherreward");
                    }
                    else
                    {
                        status = "No such reward";
                    }
                }
                else if (statCode == "101")
                {
                    status = "Missing paramenter";
                    print("Missing paramenter");
                }
                else if (statCode == "102")
                {
                    status = "Wrong Price Code";
                    print("Wrong Price Code");
                }
                else if (statCode == "103")
                {
                    status = "Less Balance";
                    print("Less Balance");
                }
                else if (statCode == "104")
                {
                    status = "Billing Unsuccessful";
                    print("Billing Unsuccessful");
                }
                else
                {
                    status = "Unknown Error";
                }
                break;
            //Indonesia-----------------------------------------------
            case "Indonesia":
                // Here "-1" and "0" reset status to "Start" instead of an error text, and "0"
                // means failure even though it means success for Malaysia and Singapore.
                if (statCode == "-1")
                {
                    status = "Start";
                    print("Internal Error");
                }
                else if (statCode == "0")
                {
                    status = "Start";
                    print("Failed");
                }
                else if (statCode == "1" || statCode == "SUCCESS")
                {
					if (reward == "10Diamonds") {
						Singleton_GameCurrency.crrtDiamond += 10;
                        Singleton_GameCurrency.Rcd_CrrtDiamond();
						gm.GoogleAnalyticsTracking_PurchasedDiamond (MoneyCost, "Indonesia");
					} else if (reward == "50Diamonds") {
						Singleton_GameCurrency.crrtDiamond += 60;
                        Singleton_GameCurrency.Rcd_CrrtDiamond();
						gm.GoogleAnalyticsTracking_PurchasedDiamond (MoneyCost, "Indonesia");
					} else if (reward == "100Diamonds") {
						Singleton_GameCurrency.crrtDiamond += 125;
                        Singleton_GameCurrency.Rcd_CrrtDiamond();
						gm.GoogleAnalyticsTracking_PurchasedDiamond (MoneyCost, "Indonesia");
					} else if (reward == "150Diamonds") {
						Singleton_GameCurrency.crrtDiamond += 210;
                        Singleton_GameCurrency.Rcd_CrrtDiamond();
						gm.GoogleAnalyticsTracking_PurchasedDiamond (MoneyCost, "Indonesia");
					} else if (reward == "300Diamonds") {
						Singleton_GameCurrency.crrtDiamond += 400;
                        Singleton_GameCurrency.Rcd_CrrtDiamond();
						gm.GoogleAnalyticsTracking_PurchasedDiamond (MoneyCost, "Indonesia");
					} else if (reward == "600Diamonds") {
						Singleton_GameCurrency.crrtDiamond += 750;
                        Singleton_GameCurrency.Rcd_CrrtDiamond();
						gm.GoogleAnalyticsTracking_PurchasedDiamond (MoneyCost, "Indonesia");
					}else if (reward == "getanotherreward")
                    {
						status = "willgetanotherreward";
                        Debug.Log("willgetanotherreward");
                    }
                    else
                    {
                        status = "No such reward";
                       
                    }
                }
                else
                {
                    status = "Unknown Error";
                }
                break;
            //Philippines=------------------------------------------
            case "Philippines":
                // Codes other than "Success" and "Error" fall through with no else, so status
                // keeps its old value.
                if (statCode == "Success")
                {
					if (reward == "10Diamonds") {
						Singleton_GameCurrency.crrtDiamond += 10;
                        Singleton_GameCurrency.Rcd_CrrtDiamond();
						gm.GoogleAnalyticsTracking_PurchasedDiamond (MoneyCost, "Philippines");
					} else if (reward == "50Diamonds") {
						Singleton_GameCurrency.crrtDiamond += 60;
                        Singleton_GameCurrency.Rcd_CrrtDiamond();
						gm.GoogleAnalyticsTracking_PurchasedDiamond (MoneyCost, "Philippines");
					} else if (reward == "100Diamonds") {
						Singleton_GameCurrency.crrtDiamond += 125;
                        Singleton_GameCurrency.Rcd_CrrtDiamond();
						gm.GoogleAnalyticsTracking_PurchasedDiamond (MoneyCost, "Philippines");
					} else if (reward == "150Diamonds") {
						Singleton_GameCurrency.crrtDiamond += 210;
                        Singleton_GameCurrency.Rcd_CrrtDiamond();
						gm.GoogleAnalyticsTracking_PurchasedDiamond (MoneyCost, "Philippines");
					} else if (reward == "300Diamonds") {
						Singleton_GameCurrency.crrtDiamond += 400;
                        Singleton_GameCurrency.Rcd_CrrtDiamond();
						gm.GoogleAnalyticsTracking_PurchasedDiamond (MoneyCost, "Philippines");
					} else if (reward == "600Diamonds") {
						Singleton_GameCurrency.crrtDiamond += 750;
                        Singleton_GameCurrency.Rcd_CrrtDiamond();
						gm.GoogleAnalyticsTracking_PurchasedDiamond (MoneyCost, "Philippines");
					}else if (reward == "getanotherreward")
                    {
						status = "willgetanotherreward";
                        Debug.Log("willgetanotherreward");
                    }
                    else
                    {
                        status = "No such reward";
                    }
                }
                else if (statCode == "Error")
                {
                    // Writes the same text that the other countries use for unmatched codes.
                    status = "Unknown Error";
                    Debug.Log("Error");
                }
                break;
            //Singapore-------------------------------------------
            case "Singapore":
                // setCountry never produces "Singapore", so this branch runs only when Start or
                // callAseanBuy_New set that name.
                if (statCode == "0")
                {
					if (reward == "10Diamonds") {
						Singleton_GameCurrency.crrtDiamond += 10;
                        Singleton_GameCurrency.Rcd_CrrtDiamond();
						gm.GoogleAnalyticsTracking_PurchasedDiamond (MoneyCost, "Singapore");
					} else if (reward == "50Diamonds") {
						Singleton_GameCurrency.crrtDiamond += 60;
                        Singleton_GameCurrency.Rcd_CrrtDiamond();
						gm.GoogleAnalyticsTracking_PurchasedDiamond (MoneyCost, "Singapore");
					} else if (reward == "100Diamonds") {
						Singleton_GameCurrency.crrtDiamond += 125;
                        Singleton_GameCurrency.Rcd_CrrtDiamond();
						gm.GoogleAnalyticsTracking_PurchasedDiamond (MoneyCost, "Singapore");
					} else if (reward == "150Diamonds") {
						Singleton_GameCurrency.crrtDiamond += 210;
                        Singleton_GameCurrency.Rcd_CrrtDiamond();
						gm.GoogleAnalyticsTracking_PurchasedDiamond (MoneyCost, "Singapore");
					} else if (reward == "300Diamonds") {
						Singleton_GameCurrency.crrtDiamond += 400;
                        Singleton_GameCurrency.Rcd_CrrtDiamond();
						gm.GoogleAnalyticsTracking_PurchasedDiamond (MoneyCost, "Singapore");
					} else if (reward == "600Diamonds") {
						Singleton_GameCurrency.crrtDiamond += 750;
                        Singleton_GameCurrency.Rcd_CrrtDiamond();
						gm.GoogleAnalyticsTracking_PurchasedDiamond (MoneyCost, "Singapore");
					}else if (reward == "getanotherreward")
                    {
						status = "willgetanotherreward";
                        Debug.Log("willgetanotherreward");
                    }
                    else
                    {
                        status = "No such reward";
                      
                    }
                }
                else
                {
                    // Every non-"0" code, including known ones, ends up here.
                    status = "Unknown Error";
                    
                    Debug.Log("Error");
                }
                break;
        }
    }
    #endregion

	/// <summary>
	/// Unity's bool conversion is false for a null or destroyed object, so a shop destroyed after
	/// Start is skipped.
	/// </summary>
	public void CloseShopCoverPanel(){
        if (shop)
        {
            shop.CloseBuyingCoverPanel();
        }

		// GetComponentInParent searches this GameObject and then its ancestors; the lookup runs
		// again on the next line to get the instance.
		if (GetComponentInParent<AseanDCB_Control> ())
        {
            AseanDCB_Control dcbcontrol = GetComponentInParent<AseanDCB_Control>();
            dcbcontrol.CloseCanvas();
        }
	}
}
