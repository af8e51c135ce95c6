/*
 * Shows the player's total diamonds and coins as they are, and shows the life count and the
 * diamonds and coins taken in the current level as numbers that ease toward their targets each
 * frame. Label and icon references are looked up once by child path, and any that are missing are
 * skipped. While an eased number is below its target, the matching icon's TweenScale plays forward
 * once, and a flag blocks replays until the shown number reaches the target. Cheat buttons add 100
 * of a currency and record it when GamePlaySingletonData allows them.
 */
using UnityEngine;

// Panel显示游戏货币，生命，金钱等数据
public class UIPanel_Currency : MonoBehaviour {
    private UILabel label_life;
    private UILabel label_diamond;
    private UILabel label_coin;
    private UILabel label_diamondInLevel;
    private UILabel label_coinInLevel;

    private UISprite icon_lif;
    private UISprite icon_diamond;
    private UISprite icon_coin;

    /// <summary>
    /// Eased values shown for life and for in-level diamonds and coins; they are set to the real
    /// values when the panel starts, so the display does not count up from zero.
    /// </summary>
    private float tempLife;
    private float tempDiamond;
    private float tempCoin;

    private bool initials;

    /// <summary>
    /// Each flag is set once its icon animation is triggered and cleared when the shown number
    /// equals its target, so the animation starts once per rise.
    /// </summary>
    private bool switcher_l;
    private bool switcher_d;
    private bool switcher_c;

    /// <summary>
    /// When true, the easing uses NGUI's RealTime.deltaTime instead of the time-scaled
    /// Time.deltaTime.
    /// </summary>
    public bool ignoreTimeScale = true;

    void Start()
    {
        Inz();

        tempLife = Singleton_GameCurrency.crrtLife;
        tempDiamond = Level_Singleton._gotDiamondInLevel;
        tempCoin = Level_Singleton._gotCoinInLevel;   
    }

    /// <summary>
    /// Only in the free version does enabling the panel again snap the eased values to the current
    /// ones; OnEnable also runs before Start on the first enable.
    /// </summary>
    void OnEnable()
    {
        if (GamePlaySingletonData.b_FreeVersion)
        {
            Inz();

            tempLife = Singleton_GameCurrency.crrtLife;
            tempDiamond = Level_Singleton._gotDiamondInLevel;
            tempCoin = Level_Singleton._gotCoinInLevel;
        }
    }

    private void Inz()
    {
        // The initials flag makes the lookups run once even though both Start and OnEnable call
        // this; a path that is not found leaves its field null.
        if (!initials)
        {
            if (transform.FindChild("Panel_Life/Label"))
            {
                label_life = transform.FindChild("Panel_Life/Label").GetComponent<UILabel>();
            }
            if (transform.FindChild("Panel_Diamond/Label"))
            {
                label_diamond = transform.FindChild("Panel_Diamond/Label").GetComponent<UILabel>();
            }
            if (transform.FindChild("Panel_Coin/Label"))
            {
                label_coin = transform.FindChild("Panel_Coin/Label").GetComponent<UILabel>();
            }
            if (transform.FindChild("Panel_Diamond/Label_InLevel"))
            {
                label_diamondInLevel = transform.FindChild("Panel_Diamond/Label_InLevel").GetComponent<UILabel>();
            }
            if (transform.FindChild("Panel_Coin/Label_InLevel"))
            {
                label_coinInLevel = transform.FindChild("Panel_Coin/Label_InLevel").GetComponent<UILabel>();
            }
            if (transform.FindChild("Panel_Life/Icon_Life"))
            {
                icon_lif = transform.FindChild("Panel_Life/Icon_Life").GetComponent<UISprite>();
            }
            if (transform.FindChild("Panel_Diamond/Icon_Diamond"))
            {
                icon_diamond = transform.FindChild("Panel_Diamond/Icon_Diamond").GetComponent<UISprite>();
            }
            if (transform.FindChild("Panel_Coin/Icon_Coin"))
            {
                icon_coin = transform.FindChild("Panel_Coin/Icon_Coin").GetComponent<UISprite>();
            }

            initials = true;
        }
    }

	void Update () {
        if (label_diamond)
        {
            label_diamond.text = Singleton_GameCurrency.crrtDiamond.ToString();
        }
        if (label_coin)
        {
            label_coin.text = Singleton_GameCurrency.crrtCoin.ToString();
        }

        float dt = ignoreTimeScale ? RealTime.deltaTime : Time.deltaTime;

        // Lerp clamps its factor to 0..1, so each frame covers 10 × dt of the gap. At a dt of
        // 0.016, a life going from 3 to 5 shows 3.32; at a dt of 0.1 or more, it jumps straight to
        // the target.
        tempLife = Mathf.Lerp(tempLife, Singleton_GameCurrency.crrtLife, 10f * dt);
        tempDiamond = Mathf.Lerp(tempDiamond, Level_Singleton._gotDiamondInLevel, 10f * dt);
        tempCoin = Mathf.Lerp(tempCoin, Level_Singleton._gotCoinInLevel, 10f * dt);

        // Adding 0.5 before the cast rounds non-negative values to the nearest whole number, so
        // 3.32 shows 3 and 4.6 shows 5; it also lets the shown number reach the target, which the
        // easing alone only approaches.
        int tempLifeInt = (int)(tempLife + 0.5f);
        int tempDiamondInt = (int)(tempDiamond + 0.5f);
        int tempCoinInt = (int)(tempCoin + 0.5f);

        if (label_life)
        {
            label_life.text = tempLifeInt.ToString();
        }
        if (label_diamondInLevel)
        {
            label_diamondInLevel.text = tempDiamondInt.ToString();
        }
        if (label_coinInLevel)
        {
            label_coinInLevel.text = tempCoinInt.ToString();
        }

        // Life above the maximum turns the label green, and back to white at or below it.
        if(label_life != null && Singleton_GameCurrency.crrtLife > Singleton_GameCurrency.maxLife)
        {
            label_life.color = Color.green;
        }
        else if(label_life != null)
        {
            label_life.color = Color.white;
        }

        // A falling value neither starts the animation nor clears the flag until the shown number
        // meets the target.
        if (tempLifeInt < Singleton_GameCurrency.crrtLife)
        {
            if (!switcher_l)
            {
                PlayAnimofLifeIcon(true);
            }
        }
        else if (tempLifeInt == Singleton_GameCurrency.crrtLife)
        {
            switcher_l = false;
        }

        if (tempDiamondInt < Level_Singleton._gotDiamondInLevel)
        {
            if (!switcher_d)
            {
                PlayAnimofDiamondIcon(true);
            }
        }
        else if (tempDiamondInt == Level_Singleton._gotDiamondInLevel)
        {
            switcher_d = false;
        }

        if (tempCoinInt < Level_Singleton._gotCoinInLevel)
        {
            if (!switcher_c)
            {
                PlayAnimofCoinIcon(true);
            }
        }
        else if (tempCoinInt == Level_Singleton._gotCoinInLevel)
        {
            switcher_c = false;
        }
	}

    private void PlayAnimofLifeIcon(bool forward)
    {
        if (icon_lif && icon_lif.GetComponent<TweenScale>())
        {
            if (forward)
            {
                icon_lif.GetComponent<TweenScale>().PlayForward();
            }
            else if (!forward)
            {
                icon_lif.GetComponent<TweenScale>().PlayReverse();
            }
        }

        switcher_l = true;
    }

    private void PlayAnimofDiamondIcon(bool forward)
    {
        if (icon_diamond && icon_diamond.GetComponent<TweenScale>())
        {
            if (forward)
            {
                icon_diamond.GetComponent<TweenScale>().PlayForward();
            }
            else if (!forward)
            {
                icon_diamond.GetComponent<TweenScale>().PlayReverse();
            }
        }

        switcher_d = true;
    }

    private void PlayAnimofCoinIcon(bool forward)
    {
        if (icon_coin)
        {
            if (icon_coin.GetComponent<TweenScale>())
            {
                if (forward)
                {
                    icon_coin.GetComponent<TweenScale>().PlayForward();
                }
                else if (!forward)
                {
                    icon_coin.GetComponent<TweenScale>().PlayReverse();
                }
            }

            switcher_c = true;
        }
    }

    // CHEAT BUTTONS

    // 加钻石
    public void CheatButton_AddDiamond()
    {
        // Each cheat button does nothing unless GamePlaySingletonData.b_AllowCheatButton is set,
        // and it records the new total right after adding.
        if (!GamePlaySingletonData.b_AllowCheatButton)
            return;

        Singleton_GameCurrency.crrtDiamond += 100;
        Singleton_GameCurrency.Rcd_CrrtDiamond();
    }

    // 加命
    public void CheatButton_AddLife()
    {
        if (!GamePlaySingletonData.b_AllowCheatButton)
            return;

        Singleton_GameCurrency.crrtLife += 100;
        Singleton_GameCurrency.Rcd_CrrtLife();
    }

    // 加金币
    public void CheatButton_AddCoin()
    {
        if (!GamePlaySingletonData.b_AllowCheatButton)
            return;

        Singleton_GameCurrency.crrtCoin += 100;
        Singleton_GameCurrency.Rcd_CrrtCoin();
    }
}
