// Scene Level_Main: the panels that the map opens, each with the child objects its script finds.
// They start hidden, as UI_MainLevel.Start leaves them. The shop and the not-enough-life panel are
// also the level HUD's (Level.Hud.cs).
using UnityEngine;
using static Build;

public static partial class Level_Main
{
	/// <summary>
	/// Builds the map's panels under cam. The shop and the not-enough-coin panel are made first
	/// because the hero info, not-enough-life and both level info panels keep references to them.
	/// Every panel made here is passed through Hidden, so each starts inactive.
	/// </summary>
	static void Panels(GameObject cam)
	{
		UIPanel_Shop shop = Shop(cam);
		GameObject notEnoughCoin = Hidden(G(cam, "Panel_NotEnoughCoin UIPanel"));
		// The tier count is read from the List_ExchangeRate in the scene, so that object must
		// already exist when Panels runs. FindObjectOfType returns null when there is none, and
		// reading lifeTier then throws. The level HUD passes a fixed 2 instead.
		NotEnoughLife(cam, Object.FindObjectOfType<List_ExchangeRate>().lifeTier.Length).shop = shop;

		GameObject hero = Hidden(G(cam, "Panel_HeroInfo UIPanel UIPanel_HeroInfo", "Panel_HeroInfo/Panel/Panel/Panel_Currency/Button_Select_Coin UIToggle UIButton",
			"Panel_HeroInfo/Panel/Panel/Panel_Currency/Button_Select_Diamond UIToggle UIButton", "Panel_HeroInfo/Panel/Panel/Panel_HeroInfo/Icon UISprite",
			"Panel_HeroInfo/Panel/Panel/Label_HeroName UILabel", "Panel_HeroInfo/Panel/Panel/Button_OK UIButton", "Panel_HeroInfo/Panel/Panel/Button_OK/Animation/Label_AllCost UILabel",
			"Panel_HeroInfo/Panel/Panel_Lock/Button/Label_Cost UILabel", "Panel_HeroInfo/Panel/Panel_Lock/Button/Sprite UISprite", "Panel_HeroInfo/Panel/Panel_Lock_MysteryOdd",
			"Panel_HeroInfo/Panel/Panel/odd_Info", "Panel_HeroInfo/Panel/Panel/Panel_Info/Anim TweenScale", "Panel_HeroInfo/Panel/Panel/Panel_Info/Anim/Label_Des UILabel"));
		// Each of the three stat groups gets its reset, add and title, then six level buttons. For
		// MoveSpeed and i = 2 the path is "Panel/Panel/Panel_MoveSpeed/Button_Level02", the one
		// the map tutorial points at. The literal "0" gives two digits only while i stays below
		// 10.
		foreach (string stat in new[] { "MoveSpeed", "CoolDown", "SkillPower" })
		{
			string p = "Panel/Panel/Panel_" + stat + "/";
			G(hero, p + "Button_Reset UIButton", p + "Button_Add UIButton", p + "Label_Title UILabel");
			for (int i = 1; i <= 6; i++) G(hero, p + "Button_Level0" + i + " UIToggle UIButton", p + "Button_Level0" + i + "/TempFill UISprite TweenColor");
		}
		// These are the same shop and not-enough-coin objects handed to the level info panels
		// below, so every panel opens one shared shop.
		hero.GetComponent<UIPanel_HeroInfo>().shop = shop;
		hero.GetComponent<UIPanel_HeroInfo>().notenoughcoin = notEnoughCoin;

		// Both level info panels share one layout. Only the reward level's copy also gets
		// UIPanel_RewardLevelInfo, added after LevelInfo returns.
		LevelInfo(cam, "Panel_LevelInfo", shop, notEnoughCoin);
		LevelInfo(cam, "Panel_RewardLevelInfo", shop, notEnoughCoin).AddComponent<UIPanel_RewardLevelInfo>();
		// These paths extend the Button_Play_ForRelease that LevelInfo made under
		// Panel_RewardLevelInfo, so this line must come after the call above.
		G(cam, "Panel_RewardLevelInfo/Panel/Panel/Panel_Button/Button_Play_ForRelease/Animation/Background_Time/Label_CountDown UILabel",
			"Panel_RewardLevelInfo/Panel/Panel/Panel_Button/Button_Play_ForRelease/Animation/Play", "Panel_RewardLevelInfo/Panel/Panel/Panel_Button/Button_Play_ForRelease/Animation/Play_Rwd UILabel");

		GameObject signUp = Hidden(G(cam, "Panel_SignUp UIPanel UIPanel_SignUp UIPlaySound", "Panel_SignUp/warning UIPanel"));
		// One day row per entry of List_SignUp.everyDaySignUp, numbered from Panel_Day1. An empty
		// list makes no rows, and the List_SignUp must already be in the scene.
		for (int i = 1; i <= Object.FindObjectOfType<List_SignUp>().everyDaySignUp.Length; i++)
			G(signUp, "Panel_Day" + i + "/Button_Sign/Label_Number UILabel", "Panel_Day" + i + "/Button_Sign/Label_Days UILabel", "Panel_Day" + i + "/Button_Sign/Sprite_JL UISprite",
				"Panel_Day" + i + "/Button_Sign/Checked UISprite TweenScale", "Panel_Day" + i + "/Button_Sign/Masked UISprite");

		var draw = Hidden(G(cam, "Panel_LuckyDraw UIPanel UIPanel_LuckyDraw", "Panel_LuckyDraw/Panel_Get UIPanel", "Panel_LuckyDraw/Panel_Get/Button_Close/Animation TweenScale",
			"Panel_LuckyDraw/Panel_Get/Button_Close/Animation/Label UILabel", "Panel_LuckyDraw/Panel_Get/Button_Close/Animation/Icon UISprite", "Panel_LuckyDraw/ChickModel")).GetComponent<UIPanel_LuckyDraw>();
		// Fill reads Resources/LuckyDraw as JSON over the existing component's fields. Button_Egg
		// is assigned after the fill, so the array set below is the value that stays.
		Fill(draw, "LuckyDraw");
		// Index i holds Button_Egg(i + 1): slots 0, 1 and 2 hold Button_Egg1, Button_Egg2 and
		// Button_Egg3.
		draw.Button_Egg = new GameObject[3];
		for (int i = 0; i < 3; i++)
			draw.Button_Egg[i] = G(draw.gameObject, "Button_Egg" + (i + 1) + " UIButton", "Button_Egg" + (i + 1) + "/Animation/Label_Free UILabel",
				"Button_Egg" + (i + 1) + "/Animation/Label_Cost UILabel", "Button_Egg" + (i + 1) + "/Animation/Label_Cost/Icon UISprite");

		Hidden(G(cam, "Panel_FacebookRewards UIPanel UIPanel_FacebookSocial", "Panel_FacebookRewards/panel_FBLogged UIPanel", "Panel_FacebookRewards/panel_FBShared UIPanel",
			"Panel_FacebookRewards/panel_FBFailed UIPanel", "Panel_FacebookRewards/panel_FBWanning UIPanel", "Panel_FacebookRewards/panel_FBWanning/label_FBWanning UILabel"));
		// The failure and warning pop-ups are made inactive themselves, not only through their
		// hidden parent. Activating Panel_FacebookRewards later leaves them off until they are
		// turned on on their own.
		foreach (string popUp in new[] { "panel_FBFailed", "panel_FBWanning" }) Hidden(G(cam, "Panel_FacebookRewards/" + popUp));
		Hidden(G(cam, "Panel_FirstChargePack UIPanel UIPanel_FirstChargePack"));
		Hidden(G(cam, "Achievement_Panel UIPanel"));
		Hidden(G(cam, "IOSSocial_Background UIPanel"));
	}

	// The diamond shop: its tier buttons, busy cover and warning, and the payment method panel (of the
	// carrier-billing build) beside it.
	public static UIPanel_Shop Shop(GameObject parent)
	{
		// Index i holds Button_DiamondTier(i + 1), so the six tiers fill slots 0 to 5. The busy
		// cover and warning sit under the shop itself.
		var shop = Hidden(G(parent, "Panel_Shop UIPanel UIPanel_Shop", "Panel_Shop/BuyingPanel UIPanel")).GetComponent<UIPanel_Shop>();
		shop.panel_purchaseWarning = G(shop.gameObject, "panel_purchaseWarning UIPanel");
		shop.label_purchaseWarning = Add<UILabel>(shop.panel_purchaseWarning, "label_purchaseWarning");
		shop.Button_Diamond = new GameObject[6];
		for (int i = 0; i < 6; i++)
			shop.Button_Diamond[i] = G(shop.gameObject, "Button_DiamondTier" + (i + 1) + " UIButton", "Button_DiamondTier" + (i + 1) + "/Label_Cost UILabel",
				"Button_DiamondTier" + (i + 1) + "/Label_Get UILabel", "Button_DiamondTier" + (i + 1) + "/Label_Get/Label_GetPlus UILabel");
		// The payment method panel goes under parent, not under the shop, so it is a sibling with
		// its own Hidden. Showing the shop does not show it.
		shop.panel_SelectPaymentMethod = Hidden(G(parent, "Panel_SelectPaymentMethod UIPanel UIPanel_SelectPaymentMethod",
			"Panel_SelectPaymentMethod/Button_GoogleWallet/Animation/Label_Cost UILabel", "Panel_SelectPaymentMethod/Button_TuneDCB/Animation/Label_Cost UILabel",
			"Panel_SelectPaymentMethod/Panel_ButtonGoogleWallet"));
		return shop;
	}

	// The not-enough-life panel: a button per life tier, and the cover shown while a video loads with
	// its failure notice.
	public static UIPanel_NotEnoughLife NotEnoughLife(GameObject parent, int tiers)
	{
		// With tiers at 0 no buy buttons are made. With tiers at 2, as the level HUD passes, it
		// makes Button_BuyLife1 and Button_BuyLife2.
		var life = Hidden(G(parent, "Panel_NotEnoughLife UIPanel UIPanel_NotEnoughLife")).GetComponent<UIPanel_NotEnoughLife>();
		life.blackPanel = G(life.gameObject, "blackPanel UIPanel");
		life.loadFailedPanel = G(life.gameObject, "loadFailedPanel UIPanel");
		for (int i = 1; i <= tiers; i++)
			G(life.gameObject, "Button_BuyLife" + i + "/Label_Cost UILabel", "Button_BuyLife" + i + "/Background/Icon/Label_Cost UILabel");
		return life;
	}

	// The level info panel (and the reward level's) with its select-item panel: the three slots
	// that items are dragged into and the seven item buttons (dragging one drags a copy, so the list
	// keeps its buttons).
	static GameObject LevelInfo(GameObject cam, string name, UIPanel_Shop shop, GameObject notEnoughCoin)
	{
		// Called once for each level info panel name, so both panels get identical children and
		// are wired to the same shop and not-enough-coin panel.
		GameObject panel = Hidden(G(cam, name + " UIPanel UIPanel_LevelInfo"));
		G(panel, "Panel/Panel/Panel_Background/Label_LevelName UILabel", "Panel/Panel/Panel_Star1/Star UISprite", "Panel/Panel/Panel_Star2/Star UISprite",
			"Panel/Panel/Panel_Star3/Star UISprite", "Panel/Panel/Panel_Medal_NotSeen/Win UISprite", "Panel/Panel/Panel_Medal_AllChick/Win UISprite",
			"Panel/Panel/Panel_Medal_AllCoin/Win UISprite", "Panel/Panel/Panel_HeroInfo/HeroBackground/HeroIcon UISprite TweenScale",
			"Panel/Panel/Panel_HeroInfo/HeroBackground/Label_HeroName UILabel", "Panel/Panel/Panel_HeroInfo/Panel_lock/background/Label_Tips UILabel",
			"Panel/Panel/Panel_HeroInfo/Panel_free UISprite", "Panel/Panel/Panel_HeroInfo/Label_Index UILabel", "Panel/Panel/Button_NextLevel UIButton",
			"Panel/Panel/Button_PreviousLevel UIButton", "Panel/Panel/Panel_Button/Button_Play_ForRelease UIButton", "Panel/Panel/Panel_Button/Button_Play_ForFree UIButton");
		GameObject select = G(panel, "Panel/Panel/Panel_SelectItem UIPanel_SelectItem");
		G(select, "Panel_ItemSlot/Button_Reset UIButton", "Panel_ItemSlot/SlotBackground_HeroSkill/HeroSkillIcon UISprite");
		// The slots are named SlotBackground01 to SlotBackground03. The map tutorial's select-item
		// step looks up SlotBackground01 by that exact name.
		for (int i = 1; i <= 3; i++) G(select, "Panel_ItemSlot/SlotBackground0" + i + " UISprite UIDragDropContainer BoxCollider");
		string info = "Panel_ItemInfo/Panel_ItemBaseInfo/";
		G(select, "Panel_ItemInfo UIPanel TweenAlpha", info + "Item_Icon UISprite", info + "Label_ItemName UILabel", info + "Label_Description UILabel",
			info + "Input_Number UIInput", info + "Button_Select_Coin UIToggle", info + "Button_Select_Diamond UIToggle", info + "Button_Buy UIButton TweenScale",
			info + "Button_Buy/Animation/Label UILabel TweenAlpha");
		// The prefix ends in "Button_Item0", so appending i from 1 to 7 gives Button_Item01 to
		// Button_Item07.
		string grid = "Panel_Items/Scroll+View/UIGrid/Button_Item0";
		G(select, "Panel_Items/Scroll+View UIScrollView", "Panel_Items/Scroll+View/UIGrid UIGrid");
		for (int i = 1; i <= 7; i++)
			G(select, grid + i + " UIButton UI_DragAndDrop BoxCollider", grid + i + "/EquipedPanel UISprite", grid + i + "/Icon UISprite",
				grid + i + "/NumberBackground/Label_Number UILabel").GetComponent<UI_DragAndDrop>().cloneOnDrag = true;
		var s = select.GetComponent<UIPanel_SelectItem>();
		s.shop = shop;
		s.notEnoughCoin = notEnoughCoin;
		// Find resolves the path relative to select, under Panel_SelectItem. If the object were
		// absent it would return null, and .gameObject would then throw.
		s.Toggle_SelectCoin = select.transform.Find(info + "Button_Select_Coin").gameObject;
		s.Toggle_SelectDiamond = select.transform.Find(info + "Button_Select_Diamond").gameObject;
		return panel;
	}
}
