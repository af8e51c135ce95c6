/*
 * Runs an egg draw in which each egg button draws one random reward. The first draw ever is free;
 * later ones cost diamonds when GamePlaySingletonData.b_FreeVersion is set and coins otherwise.
 * BttnClick_TakeOne charges the cost and counts the play, Spawn rolls the Regular or Rare table
 * into resultName and resultNumber, and Show displays the result in Panel_Get. The reward reaches
 * the player's stock only when BttnClick_CloseGet runs and reads those same two fields, so another
 * Spawn before the close replaces an unclaimed result.
 */
using UnityEngine;

public class UIPanel_LuckyDraw : MonoBehaviour
{
    public Regular[] Regular;
    /// <summary>
    /// Fraction from 0 to 1 of the draws that use the Rare table. A value of 1 or more makes every
    /// draw rare, and 0 makes none rare.
    /// </summary>
    public float rateRate;
    public Rare[] Rare;
    public GameObject[] Button_Egg;
    public GameObject Panel_Get;
    public GameObject ChickModel;
    /// <summary>
    /// Cost of a paid draw. b_FreeVersion decides which of the two costs applies, and Inz and
    /// BttnClick_TakeOne show it on the egg labels.
    /// </summary>
    public int diamondCost_FreeVersion = 5;
    public int coinCost_ReleaseVersion = 20;
    private UILabel[] label_Cost;
    private UILabel[] label_Free;
    private UISprite[] icon_Cost;
    private UILabel label_Get;
    private UISprite icon_Get;
    private UI_MainLevel uimainlevel;
    /// <summary>
    /// Sprite name of the last reward drawn. BttnClick_CloseGet compares it to choose what to
    /// credit, so Spawn and the close table must use the same names.
    /// </summary>
    private string resultName;
    private int resultNumber;
    private bool initial = false;

    /// <summary>
    /// Runs RefreshEggs at start, so the widgets are looked up and every egg is shown.
    /// </summary>
    void Start()
    {
        RefreshEggs();
    }

    /// <summary>
    /// Looks up the result widgets and, for each egg, its cost label, free label and cost icon
    /// under fixed child paths. All three arrays are sized to Button_Egg, so index i refers to the
    /// same egg in each of them.
    /// </summary>
    void Inz()
    {
        uimainlevel = (UI_MainLevel)FindObjectOfType(typeof(UI_MainLevel));
        label_Get = Panel_Get.transform.FindChild("Button_Close/Animation/Label").GetComponent<UILabel>();
        icon_Get = Panel_Get.transform.FindChild("Button_Close/Animation/Icon").GetComponent<UISprite>();
        label_Cost = new UILabel[Button_Egg.Length];
        label_Free = new UILabel[Button_Egg.Length];
        icon_Cost = new UISprite[Button_Egg.Length];

        for (int i = 0; i < Button_Egg.Length; i++)
        {
            label_Cost[i] = Button_Egg[i].transform.FindChild("Animation/Label_Cost").GetComponent<UILabel>();
            label_Free[i] = Button_Egg[i].transform.FindChild("Animation/Label_Free").GetComponent<UILabel>();

            icon_Cost[i] = Button_Egg[i].transform.FindChild("Animation/Label_Cost/Icon").GetComponent<UISprite>();

            // The cost text and icon follow the version: the diamond cost with one sprite when
            // b_FreeVersion is set, and the coin cost with another otherwise.
            if (GamePlaySingletonData.b_FreeVersion)
            {
                label_Cost[i].text = diamondCost_FreeVersion.ToString();
                icon_Cost[i].spriteName = "XJ_11";
            }
            else
            {
                label_Cost[i].text = coinCost_ReleaseVersion.ToString();
                icon_Cost[i].spriteName = "XJ_21";
            }
        }
    }

    /// <summary>
    /// Reactivates every egg and shows "Free" instead of the cost while playTimes_LuckyDraw is
    /// still 0. It also hides the result panel and shows the chick model.
    /// </summary>
    public void RefreshEggs()
    {
        if (initial == false)
        {
            Inz();
        }

        for (int i = 0; i < Button_Egg.Length; i++)
        {
            Button_Egg[i].SetActive(true);

            if (Singleton_GameCurrency.playTimes_LuckyDraw == 0)
            {
                label_Free[i].gameObject.SetActive(true);
                label_Cost[i].gameObject.SetActive(false);
            }
            else
            {
                label_Free[i].gameObject.SetActive(false);
                label_Cost[i].gameObject.SetActive(true);
            }

            if (GamePlaySingletonData.b_FreeVersion)
            {
                icon_Cost[i].spriteName = "XJ_11";
            }
            else
            {
                icon_Cost[i].spriteName = "XJ_21";
            }
        }

        ChickModel.SetActive(true);
        Panel_Get.SetActive(false);
    }

    /// <summary>
    /// Shows the chick model again only while this panel's own object is active, so a call while it
    /// is closed has no effect.
    /// </summary>
    public void BttnClick_ShowChickModelInLuckDraw()
    {
        if (this.gameObject.activeSelf == true)
        {
            ChickModel.SetActive(true);
        }
    }

    /// <summary>
    /// The first draw is free and only counts the play. A later draw needs enough of the version's
    /// currency, which is deducted before the count. Example: release version, 35 coins and a cost
    /// of 20 leave 15 coins and draw; with 15 coins the shop opens and the chick model hides. A
    /// successful draw hides the clicked egg.
    /// </summary>
    public void BttnClick_TakeOne(GameObject egg)
    {
        if (Singleton_GameCurrency.playTimes_LuckyDraw == 0)
        {
            // The count goes up before the draw, so the free draw is used up even if the reward is
            // never claimed.
            Singleton_GameCurrency.playTimes_LuckyDraw++;
            Singleton_GameCurrency.Rcd_playTimes_LuckyDraw();

            Spawn();
            Show();
            egg.SetActive(false);
        }
        else if (Singleton_GameCurrency.playTimes_LuckyDraw > 0)
        {
            if (GamePlaySingletonData.b_FreeVersion)
            {
                if (Singleton_GameCurrency.crrtDiamond >= diamondCost_FreeVersion)
                {
                    Singleton_GameCurrency.crrtDiamond -= diamondCost_FreeVersion;
                    Singleton_GameCurrency.Rcd_CrrtDiamond();
                    Singleton_GameCurrency.playTimes_LuckyDraw++;
                    Singleton_GameCurrency.Rcd_playTimes_LuckyDraw();

                    Spawn();
                    Show();
                    egg.SetActive(false);
                }
                else
                {
                    uimainlevel.ButtonClick_OpenShop();
                    ChickModel.SetActive(false);
                }
            }
            else
            {
                if (Singleton_GameCurrency.crrtCoin >= coinCost_ReleaseVersion)
                {
                    Singleton_GameCurrency.crrtCoin -= coinCost_ReleaseVersion;
                    Singleton_GameCurrency.Rcd_CrrtCoin();
                    Singleton_GameCurrency.playTimes_LuckyDraw++;
                    Singleton_GameCurrency.Rcd_playTimes_LuckyDraw();

                    Spawn();
                    Show();
                    egg.SetActive(false);
                }
                else
                {
                    uimainlevel.ButtonClick_OpenShop();
                    ChickModel.SetActive(false);
                }
            }
        }

        // This runs after every click, even a failed purchase. By then playTimes_LuckyDraw is at
        // least 1, so every egg shows its cost.
        for (int i = 0; i < Button_Egg.Length; i++)
        {
            label_Free[i].gameObject.SetActive(false);
            label_Cost[i].gameObject.SetActive(true);
            if (GamePlaySingletonData.b_FreeVersion)
            {
                label_Cost[i].text = diamondCost_FreeVersion.ToString();
            }
            else
            {
                label_Cost[i].text = coinCost_ReleaseVersion.ToString();
            }
        }
    }

    /// <summary>
    /// Grants the reward on close. The JN codes map to itemSkillNumber slots out of numeric order,
    /// so keep this table in step with Spawn.
    /// </summary>
    public void BttnClick_CloseGet()
    {
        // A coin or diamond result adds to that currency, and each JN result adds to one
        // itemSkillNumber slot and saves it. A name that matches none of them grants nothing, but
        // the panel still closes.
        if (resultName == "XJ_10")
        {
            Singleton_GameCurrency.crrtCoin += resultNumber;
            Singleton_GameCurrency.Rcd_CrrtCoin();
        }
        else if (resultName == "XJ_11")
        {
            Singleton_GameCurrency.crrtDiamond += resultNumber;
            Singleton_GameCurrency.Rcd_CrrtDiamond();
        }
        else if (resultName == "JN_001")
        {
            Data_Singleton.itemSkillNumber[0] += resultNumber;
            Data_Singleton.SaveitemSkillNumber_(0);
        }
        else if (resultName == "JN_002")
        {
            Data_Singleton.itemSkillNumber[1] += resultNumber;
            Data_Singleton.SaveitemSkillNumber_(1);
        }
        else if (resultName == "JN_003")
        {
            Data_Singleton.itemSkillNumber[3] += resultNumber;
            Data_Singleton.SaveitemSkillNumber_(3);
        }
        else if (resultName == "JN_004")
        {
            Data_Singleton.itemSkillNumber[4] += resultNumber;
            Data_Singleton.SaveitemSkillNumber_(4);
        }
        else if (resultName == "JN_005")
        {
            // Example: JN_005 with resultNumber 3 adds 3 to itemSkillNumber[2], not to slot 4.
            Data_Singleton.itemSkillNumber[2] += resultNumber;
            Data_Singleton.SaveitemSkillNumber_(2);
        }
        else if (resultName == "JN_007")
        {
            Data_Singleton.itemSkillNumber[5] += resultNumber;
            Data_Singleton.SaveitemSkillNumber_(5);
        }
        else if (resultName == "JN_008")
        {
            Data_Singleton.itemSkillNumber[6] += resultNumber;
            Data_Singleton.SaveitemSkillNumber_(6);
        }

        Panel_Get.SetActive(false);
    }

    void Show()
    {
        // Panel_Get is activated before its tween is looked up, so GetComponentInChildren finds
        // the tween among the active children and it restarts from the beginning. The label then
        // shows the amount with a plus sign, such as "+20".
        Panel_Get.SetActive(true);
        Panel_Get.GetComponentInChildren<UITweener>().ResetToBeginning();
        Panel_Get.GetComponentInChildren<UITweener>().Play();
        label_Get.text = "+" + resultNumber.ToString();
        icon_Get.spriteName = resultName;
    }

    /// <summary>
    /// Random.Range(0, 100) returns 0 to 99, so the rare chance is rateRate; for example, rateRate
    /// 0.1 gives 10 percent.
    /// </summary>
    void Spawn()
    {
        int roll = UnityEngine.Random.Range(0, 100);
        if (roll < rateRate * 100)
        {
            // Integer Random.Range leaves out its upper bound, so pick is an index from 0 to
            // Rare.Length - 1.
            int pick = UnityEngine.Random.Range(0, Rare.Length);
            // Each getthing value sets resultName to the sprite name the close table expects. A
            // value with no matching if keeps the previous resultName but still takes the new
            // getNumber.
            if (Rare[pick].getThing.getthing == Get.GetThing.Coin)
            {
                resultName = "XJ_10";
            }
            if (Rare[pick].getThing.getthing == Get.GetThing.Diamond)
            {
                // Diamonds are granted only when b_FreeVersion is set. Otherwise Spawn rolls again
                // from the start, both the rare chance and the pick, and returns without reading
                // this pick's amount.
                if (GamePlaySingletonData.b_FreeVersion)
                {
                    resultName = "XJ_11";
                }
                else
                {
                    Spawn();
                    return;
                }
            }
            if (Rare[pick].getThing.getthing == Get.GetThing.Item_Ballon)
            {
                resultName = "JN_007";
            }
            if (Rare[pick].getThing.getthing == Get.GetThing.Item_Bomb)
            {
                resultName = "JN_001";
            }
            if (Rare[pick].getThing.getthing == Get.GetThing.Item_Doll)
            {
                resultName = "JN_004";
            }
            if (Rare[pick].getThing.getthing == Get.GetThing.Item_Farty)
            {
                resultName = "JN_005";
            }
            if (Rare[pick].getThing.getthing == Get.GetThing.Item_HourGlass)
            {
                resultName = "JN_008";
            }
            if (Rare[pick].getThing.getthing == Get.GetThing.Item_Invisiable)
            {
                resultName = "JN_003";
            }
            if (Rare[pick].getThing.getthing == Get.GetThing.Item_Rocket)
            {
                resultName = "JN_002";
            }
            resultNumber = Rare[pick].getNumber;
            // The rare branch colours the amount label red and the regular branch colours it
            // white, before Show writes the text.
            label_Get.color = Color.red;
        }
        else
        {
            // Uses the same mapping and diamond reroll as the rare branch, but on the Regular
            // table.
            int pick = UnityEngine.Random.Range(0, Regular.Length);
            if (Regular[pick].getThing.getthing == Get.GetThing.Coin)
            {
                resultName = "XJ_10";
            }
            if (Regular[pick].getThing.getthing == Get.GetThing.Diamond)
            {
                if (GamePlaySingletonData.b_FreeVersion)
                {
                    resultName = "XJ_11";
                }
                else
                {
                    Spawn();
                    return;
                }
            }
            if (Regular[pick].getThing.getthing == Get.GetThing.Item_Ballon)
            {
                resultName = "JN_007";
            }
            if (Regular[pick].getThing.getthing == Get.GetThing.Item_Bomb)
            {
                resultName = "JN_001";
            }
            if (Regular[pick].getThing.getthing == Get.GetThing.Item_Doll)
            {
                resultName = "JN_004";
            }
            if (Regular[pick].getThing.getthing == Get.GetThing.Item_Farty)
            {
                resultName = "JN_005";
            }
            if (Regular[pick].getThing.getthing == Get.GetThing.Item_HourGlass)
            {
                resultName = "JN_008";
            }
            if (Regular[pick].getThing.getthing == Get.GetThing.Item_Invisiable)
            {
                resultName = "JN_003";
            }
            if (Regular[pick].getThing.getthing == Get.GetThing.Item_Rocket)
            {
                resultName = "JN_002";
            }
            resultNumber = Regular[pick].getNumber;
            label_Get.color = Color.white;
        }
    }
}
