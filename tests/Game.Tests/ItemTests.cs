using System.Linq;
using UnityEngine;
using Xunit;
using static Fresh;

// Buying item skills (L5) and equipping them in the level info's three slots (L6).
public class ItemTests
{
	const string Slots = "Panel_LevelInfo/Panel/Panel/Panel_SelectItem/Panel_ItemSlot/";

	static bool Equipped(int slot)
	{
		return GameObject.Find(Slots + "SlotBackground0" + slot).GetComponentInChildren<UI_DragAndDrop>() != null;
	}

	// N items cost N times the price in the chosen currency and are added, saved; with too few coins
	// nothing is taken and the shop opens. A typed amount below 1 buys one.
	[Fact]
	public void BuyingItemsTakesNTimesThePriceAndAddsThem()
	{
		Fresh.Map();
		Press("UI_MainLevel.Bttn_Lvl_1_1");
		Press("UIPanel_SelectItem.BttnClick_SkillItem02");
		Press("UIPanel_SelectItem.BttnClick_AddItemNumber");
		Press("UIPanel_SelectItem.BttnClick_BuyItemSkill");
		Assert.Equal(500 - 2 * 200, PlayerPrefs.GetInt("crrtCoin"));
		Assert.Equal(2, PlayerPrefs.GetInt("itemSkillNumber1"));
		Assert.Equal("2", Text("UIGrid/Button_Item02/NumberBackground/Label_Number"));
		Press("UIPanel_SelectItem.BttnClick_SkillItem02");
		Press("UIPanel_SelectItem.BttnClick_BuyItemSkill");
		Assert.Equal(100, Singleton_GameCurrency.crrtCoin);
		Assert.Equal(2, Data_Singleton.itemSkillNumber[1]);
		Assert.True(Shown("Panel_Shop"));
		Press("UIPanel_SelectItem.ValueChange", "False");
		Press("UIPanel_SelectItem.BttnClick_AddItemNumber");
		Press("UIPanel_SelectItem.BttnClick_BuyItemSkill");
		Assert.Equal(20 - 2 * 2, PlayerPrefs.GetInt("crrtDiamond"));
		Assert.Equal(4, PlayerPrefs.GetInt("itemSkillNumber1"));
		Press("UIPanel_SelectItem.BttnClick_SkillItem02");
		Find<UIInput>("Panel_ItemBaseInfo/Input_Number").value = "-3";
		Press("UIPanel_SelectItem.BttnClick_AddItemNumber");
		Press("UIPanel_SelectItem.BttnClick_BuyItemSkill");
		Assert.Equal(20 - 3 * 2, PlayerPrefs.GetInt("crrtDiamond"));
		Assert.Equal(5, PlayerPrefs.GetInt("itemSkillNumber1"));
	}

	// An owned item dropped in a slot is saved there; the list keeps it marked and it fills no second
	// slot; an item not owned or the hero's own skill does not drag; the slot's reset empties it.
	[Fact]
	public void DroppedItemIsSavedInItsSlotUntilReset()
	{
		Fresh.Map(("itemSkillNumber0", 1), ("itemSkillNumber1", 1));
		Press("UI_MainLevel.Bttn_Lvl_1_1");
		Start.Drop("Button_Item02", "SlotBackground02");
		Start.Drop("Button_Item02", "SlotBackground03");
		Start.Drop("Button_Item01", "SlotBackground01");
		Start.Drop("Button_Item03", "SlotBackground01");
		Fresh.NoErrors();
		Assert.Equal(new[] { 0, 2, 0 }, new[] { 0, 1, 2 }.Select(i => PlayerPrefs.GetInt("selectedItemSkillIndex" + i)));
		Assert.True(Shown("UIGrid/Button_Item02/EquipedPanel"));
		Assert.True(Equipped(2));
		Press("UIPanel_SelectItem.BttnClick_ResetItemSlot02");
		Fresh.Wait(0.1f);
		Assert.False(Equipped(2));
		Assert.Equal(0, PlayerPrefs.GetInt("selectedItemSkillIndex1", -1));
	}

	// An item used up in its level is not put back in its slot: the slot is saved empty, and the
	// panel opens again (the second opening read itemSkillNumber[-2] and threw).
	[Fact]
	public void ItemNoLongerOwnedIsNotRestored()
	{
		Fresh.Map(("itemSkillNumber1", 1));
		Press("UI_MainLevel.Bttn_Lvl_1_1");
		Start.Drop("Button_Item02", "SlotBackground01");
		Press("UIPanel_SelectItem.BttnClick_StartLevel");
		Data_Singleton.itemSkillNumber[1] = 0;
		Fresh.Load("Level_Main");
		for (int open = 0; open < 2; open++)
		{
			Press("UI_MainLevel.Bttn_Lvl_1_1");
			Assert.False(Equipped(1));
			Press("UIPanel_LevelInfo.BttnClick_Close");
		}
		Assert.Equal(0, PlayerPrefs.GetInt("selectedItemSkillIndex0", -1));
	}
}
