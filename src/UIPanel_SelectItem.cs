/*
 * Runs the pre-level item selection panel: seven item buttons, three equip slots, and a buy dialog
 * for the chosen item. Inz runs once to cache scene children and game data. InzAndRefresh rebuilds
 * the slots from saved selections, and Refresh_ItemButton_Status recomputes each button's count,
 * overlay and drag state after any change. Two slot encodings are kept in step:
 * itemIndex_inItemSlot_ holds the item index, or -1 for an empty slot, while
 * Data_Singleton.selectedItemSkillIndex saves the index plus one, with 0 for empty. Buying parses
 * the quantity field, prices it in coins or diamonds, spends the currency and advances the
 * buy-item help guide.
 */
using UnityEngine;

/// <summary>
/// Expects children at fixed paths (Panel_ItemSlot/Button_Reset, Panel_ItemInfo, and
/// Panel_Items/Scroll View/UIGrid/Button_Item01 to Button_Item07) and a UIPanel_LevelInfo on a
/// parent; FindChild returns null for a missing path, so a renamed child makes Inz fail at the
/// following .gameObject or GetComponent.
/// </summary>
public class UIPanel_SelectItem : MonoBehaviour{
	/// <summary>
	/// When a purchase can't be afforded, either the shop is shown (free version) or notEnoughCoin
	/// is shown (otherwise), never both.
	/// </summary>
	public UIPanel_Shop shop;
	public GameObject notEnoughCoin;
	
	/// <summary>
	/// Set at the end of Inz; InzAndRefresh and CaculateCurrencyCost check it so the cached
	/// references are built once before any use.
	/// </summary>
	private bool initials = false;
	/// <summary>
	/// Index into itemSkills of the item shown in the info panel; set by OpenItemInfoPanel and read
	/// when pricing and buying.
	/// </summary>
	private int selectedCurrentItemIndex;
	
	private GameManager gamemanager;
	private GameObject ItemInfoPanel, ResetButton;
	/// <summary>
	/// Currency choice toggles, shown only in the free version.
	/// </summary>
	public GameObject Toggle_SelectCoin, Toggle_SelectDiamond;

	private ItemSkillBase[] itemSkills;
	/// <summary>
	/// Parallel arrays indexed by item button 0..6; entry i of each belongs to Button_Item0(i+1).
	/// </summary>
	private UIButton[] Button_ItemSkills;
	private GameObject[] EquipedPanel_ItemSkills;
	private UISprite[] Icon_ItemSkills;
	private UILabel[] LabelNumber_ItemSkills;
	private UI_DragAndDrop[] uiDragAndDrop;

	/// <summary>
	/// Per equip slot, the item index placed there or -1 when empty; one less than the saved
	/// selectedItemSkillIndex value.
	/// </summary>
	private int[] itemIndex_inItemSlot_;
	private UIDragDropContainer[] ddContainer;
	
	private UISprite Icon_ItemInfo;
	private UILabel label_ItemInfo_Name, label_ItemInfo_Description;
	private UIInput input_ItemInfo_Number;
	/// <summary>
	/// Quantity last parsed from the input field; a purchase adds exactly this many items.
	/// </summary>
	private int number_ItemInfo_Buy;
	private UIToggle toggle_ItemInfo_Coin;
	private UIToggle toggle_ItemInfo_Diamond;
	/// <summary>
	/// True prices in coins, false in diamonds; changed through ValueChange.
	/// </summary>
	private bool b_SelectedCurrency_Coin = true;
	/// <summary>
	/// Totals cached by CaculateCurrencyCost; a purchase compares against these rather than
	/// recalculating.
	/// </summary>
	private int AllCost_Coin, AllCost_Diamond;
	private UILabel label_AllCost;
	private UIPanel_LevelInfo panel_LevelInfo;
	
	/// <summary>
	/// Progress of the buy-item help guide in this panel: 0 before the third item is clicked, 1
	/// after it, 2 after a successful purchase.
	/// </summary>
	private int showHelpStep = 0;
	
	private void Inz(){
		gamemanager = (GameManager)FindObjectOfType(typeof(GameManager));
			
		ResetButton = transform.FindChild("Panel_ItemSlot/Button_Reset").gameObject;
		ResetButton.SetActive(false);
				
		itemIndex_inItemSlot_ = new int[3];
		ddContainer = new UIDragDropContainer[itemIndex_inItemSlot_.Length];
		// The array allocated above is replaced by every container found under this panel, in
		// hierarchy order; the slot code indexes the first three.
		ddContainer = transform.GetComponentsInChildren<UIDragDropContainer>();
		
		for(int i=0; i<itemIndex_inItemSlot_.Length; i++){
			
			itemIndex_inItemSlot_[i] = -1;
		}
				
		// Created only when absent, so loaded selections survive; new entries default to 0, the
		// empty marker.
		if(Data_Singleton.selectedItemSkillIndex == null){
			
			Data_Singleton.selectedItemSkillIndex = new int[itemIndex_inItemSlot_.Length];
		}
		
		ItemInfoPanel = transform.FindChild("Panel_ItemInfo").gameObject;
		ItemInfoPanel.SetActive(false);
		Icon_ItemInfo = ItemInfoPanel.transform.FindChild("Panel_ItemBaseInfo/Item_Icon").GetComponent<UISprite>();
		label_ItemInfo_Name = ItemInfoPanel.transform.FindChild("Panel_ItemBaseInfo/Label_ItemName").GetComponent<UILabel>();
		label_ItemInfo_Description = ItemInfoPanel.transform.FindChild("Panel_ItemBaseInfo/Label_Description").GetComponent<UILabel>();
		input_ItemInfo_Number = ItemInfoPanel.transform.FindChild("Panel_ItemBaseInfo/Input_Number").GetComponent<UIInput>();
		toggle_ItemInfo_Coin = ItemInfoPanel.transform.FindChild("Panel_ItemBaseInfo/Button_Select_Coin").GetComponent<UIToggle>();
		toggle_ItemInfo_Diamond = ItemInfoPanel.transform.FindChild("Panel_ItemBaseInfo/Button_Select_Diamond").GetComponent<UIToggle>();
		label_AllCost = ItemInfoPanel.transform.FindChild("Panel_ItemBaseInfo/Button_Buy/Animation/Label").GetComponent<UILabel>();
		b_SelectedCurrency_Coin = true;
		
		// Caches the ItemSkillBase of each item prefab so costs and attributes are read without
		// repeated GetComponent calls.
		itemSkills = new ItemSkillBase[gamemanager.ItemSkills.Length];
		for(int i=0; i<itemSkills.Length; i++){
			
			itemSkills[i] = gamemanager.ItemSkills[i].GetComponent<ItemSkillBase>();
		}
				
		Button_ItemSkills = new UIButton[7];
		EquipedPanel_ItemSkills = new GameObject[7];
		Icon_ItemSkills = new UISprite[7];
		LabelNumber_ItemSkills = new UILabel[7];
		uiDragAndDrop = new UI_DragAndDrop[7];
		// Button i is found as Button_Item0(i+1), e.g. i=0 gives Button_Item01; each drag
		// component is enabled and given itemIndex = i.
		for(int i=0; i<Button_ItemSkills.Length; i++){
			
			Button_ItemSkills[i] = transform.FindChild("Panel_Items/Scroll View/UIGrid/Button_Item0"+(i+1).ToString()).GetComponent<UIButton>();
			EquipedPanel_ItemSkills[i] = Button_ItemSkills[i].transform.FindChild("EquipedPanel").gameObject;
			EquipedPanel_ItemSkills[i].SetActive(false);
			Icon_ItemSkills[i] = Button_ItemSkills[i].transform.FindChild("Icon").GetComponent<UISprite>();
			LabelNumber_ItemSkills[i] = Button_ItemSkills[i].transform.FindChild("NumberBackground/Label_Number").GetComponent<UILabel>();
			uiDragAndDrop[i] = Button_ItemSkills[i].GetComponent<UI_DragAndDrop>();
			uiDragAndDrop[i].enabled = true;
			uiDragAndDrop[i].itemIndex = i;
		}
		
		panel_LevelInfo = transform.GetComponentInParent<UIPanel_LevelInfo>();
		
		showHelpStep = 0;
		
		// In other versions the toggles are hidden and the coin default set above stays unless
		// ValueChange is called.
		if(GamePlaySingletonData.b_FreeVersion){
			
			Toggle_SelectCoin.SetActive(true);
			Toggle_SelectDiamond.SetActive(true);
		}
		else{
			
			Toggle_SelectCoin.SetActive(false);
			Toggle_SelectDiamond.SetActive(false);
		}
		
		initials = true;
	}
	
	/// <summary>
	/// Copies the selected item's regional coin and diamond price into its working CoinCost and
	/// DiamondCost, which CaculateCurrencyCost multiplies. Chinese, Thai and Vietnamese each pick
	/// one price pair; English picks by country and falls back to the _ENG pair; any other language
	/// leaves the working costs unchanged. It writes to the shared ItemSkillBase, so the new price
	/// stays for every reader of it.
	/// </summary>
	private void InitialCostBaseOnDifferentCountry(){
		
		if(GamePlaySingletonData.selectedLangue == SystemLanguage.Chinese){
			
			itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.DiamondCost = itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.DiamondCost_CHN;
			itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.CoinCost = itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.CoinCost_CHN;
		}
		else if(GamePlaySingletonData.selectedLangue == SystemLanguage.English){
			
			if(GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Malaysia){
				
				itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.DiamondCost = itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.DiamondCost_Mal;
				itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.CoinCost = itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.CoinCost_Mal;
			}
			else if(GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Philippines){
				
				itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.DiamondCost = itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.DiamondCost_Phi;
				itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.CoinCost = itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.CoinCost_Phi;
			}
			else if(GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Indonesia){
				
				itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.DiamondCost = itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.DiamondCost_Ind;
				itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.CoinCost = itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.CoinCost_Ind;
			}
			else if(GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Singapore){
				
				itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.DiamondCost = itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.DiamondCost_Singapore;
				itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.CoinCost = itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.CoinCost_Singapore;
			}
			else{
				
				itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.DiamondCost = itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.DiamondCost_ENG;
				itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.CoinCost = itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.CoinCost_ENG;
			}
		}
		else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Thai){
			
			itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.DiamondCost = itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.DiamondCost_Thai;
			itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.CoinCost = itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.CoinCost_Thai;
		}
		else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese){
			
			itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.DiamondCost = itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.DiamondCost_Vit;
			itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.CoinCost = itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.CoinCost_Vit;
		}
	}
	
	/// <summary>
	/// Restarts every tween under the panel from its start; GetComponentsInChildren skips inactive
	/// children here, so hidden parts keep their tween state.
	/// </summary>
	public void PlayUIAnimation(){
		
		UITweener[] tweenChilds = transform.GetComponentsInChildren<UITweener>();		
		if(tweenChilds != null){
			
			for(int i=0; i<tweenChilds.Length; i++){
				
				tweenChilds[i].ResetToBeginning();
				tweenChilds[i].PlayForward();	
			}
		}
	}
	
	/// <summary>
	/// Public entry point for showing the panel: initializes once, rebuilds the buttons and the
	/// three slots from saved data, and ends with Refresh_ItemButton_Status so overlays and drag
	/// states match.
	/// </summary>
	public void InzAndRefresh(){
		
		if(!initials){
			Inz();
		}
		
		GamePlaySingletonData.RefreshLanguageUILabel(this.transform);
		
		PlayUIAnimation();
		
		ResetButton.SetActive(false);
		
		for(int i=0; i<Button_ItemSkills.Length; i++){
			
			uiDragAndDrop[i].enabled = true;
			
			// Buttons beyond the number of items in GameManager are hidden; the rest show their
			// icon and owned count.
			if(i < gamemanager.ItemSkills.Length){
				
				Button_ItemSkills[i].gameObject.SetActive(true);
				Icon_ItemSkills[i].spriteName = itemSkills[i].ItemSkill_BasicAttribute.Icon.name;
				LabelNumber_ItemSkills[i].text = Data_Singleton.itemSkillNumber[i].ToString();
			}
			else{
				
				Button_ItemSkills[i].gameObject.SetActive(false);
			}
		}
		
		// Each slot is emptied first and then refilled from its saved value; a saved value s means
		// item s-1, so 3 restores item 2.
		for(int i=0; i<itemIndex_inItemSlot_.Length; i++){
			
			itemIndex_inItemSlot_[i] = -1;
			
			if(ddContainer[i].GetComponentInChildren<UI_DragAndDrop>()){
				
				// Removes the copy left from the previous showing so the slot does not stack
				// copies.
				Destroy(ddContainer[i].GetComponentInChildren<UI_DragAndDrop>().gameObject);
			}
			
			if(Data_Singleton.selectedItemSkillIndex[i] != 0){
				
				// An item the player no longer owns is not restored; the slot is saved empty (0)
				// and stays empty on screen.
				if(Data_Singleton.itemSkillNumber[Data_Singleton.selectedItemSkillIndex[i]-1] == 0){
					
					Data_Singleton.selectedItemSkillIndex[i] = 0;
					Data_Singleton.SaveselectedItemSkillIndex_(i);
				}
				else{
					
					itemIndex_inItemSlot_[i] = Data_Singleton.selectedItemSkillIndex[i]-1;
					
					// The slot shows a clone of the item's list button, parented under the slot
					// container.
					GameObject slotCopy = Instantiate(Button_ItemSkills[Data_Singleton.selectedItemSkillIndex[i]-1].gameObject) as GameObject;
					
					// The clone keeps its UI_DragAndDrop, which later code looks for to tell that
					// a slot is filled; removing the BoxCollider keeps the clone from receiving
					// NGUI input.
					Destroy(slotCopy.GetComponent<BoxCollider>());
					slotCopy.GetComponent<UIButton>().enabled = true;
					
					slotCopy.transform.FindChild("EquipedPanel").gameObject.SetActive(false);
					
					slotCopy.transform.parent = ddContainer[i].transform;
					
					// Turning the clone off and on runs its OnDisable and OnEnable under the new
					// parent.
					slotCopy.SetActive(false);
					slotCopy.SetActive(true);
					
					// Reset after reparenting, because assigning transform.parent keeps the world
					// position and scale.
					slotCopy.transform.localPosition = Vector3.zero;
					slotCopy.transform.localScale = Vector3.one;
				}
			}
		}
		Refresh_ItemButton_Status();
	}
	
	/// <summary>
	/// Recomputes every item button from owned counts, the hero in panel_LevelInfo and the current
	/// slot contents, then shows Reset only if a slot is filled. Called after each slot change and
	/// purchase.
	/// </summary>
	public void Refresh_ItemButton_Status(){
		
		for(int i=0; i<Button_ItemSkills.Length; i++){
			
			if(i >= itemSkills.Length){ Button_ItemSkills[i].gameObject.SetActive(false); continue; }
			EquipedPanel_ItemSkills[i].SetActive(false);
			// An item is locked (overlay on, dragging off) when none are owned, or when
			// tempHeroIndex is not 6 and equals the item's attribute Index.
			if(Data_Singleton.itemSkillNumber[i] == 0 || //no number
			   (panel_LevelInfo.tempHeroIndex != 6 && panel_LevelInfo.tempHeroIndex == gamemanager.ItemSkills[i].GetComponent<ItemSkillBase>().ItemSkill_BasicAttribute.Index)){
				
				LabelNumber_ItemSkills[i].text = Data_Singleton.itemSkillNumber[i].ToString();
				
				uiDragAndDrop[i].enabled = false;
				EquipedPanel_ItemSkills[i].SetActive(true);
				
				// A hero-matched item can't be clicked at all; an item that is only unowned stays
				// clickable so it can be bought.
				if(panel_LevelInfo.tempHeroIndex != 6 && panel_LevelInfo.tempHeroIndex == gamemanager.ItemSkills[i].GetComponent<ItemSkillBase>().ItemSkill_BasicAttribute.Index){
					
					Button_ItemSkills[i].enabled = false;
				}
				else{
					
					Button_ItemSkills[i].enabled = true;
				}
				
				// Empties every slot whose item has Index equal to tempHeroIndex: it saves the
				// slot as 0, destroys the copy and marks the slot -1.
				for(int j=0; j<ddContainer.Length; j++){
					
					if(itemIndex_inItemSlot_ != null && itemIndex_inItemSlot_.Length>0 && itemIndex_inItemSlot_[j]!=-1 && panel_LevelInfo.tempHeroIndex == gamemanager.ItemSkills[itemIndex_inItemSlot_[j]].GetComponent<ItemSkillBase>().ItemSkill_BasicAttribute.Index){
						
						if(ddContainer[j].GetComponentInChildren<UI_DragAndDrop>()){
							
							Data_Singleton.selectedItemSkillIndex[j] = 0;
							Data_Singleton.SaveselectedItemSkillIndex_(j);
						
							if(itemIndex_inItemSlot_[j]!=-1){
								
								Destroy(ddContainer[j].GetComponentInChildren<UI_DragAndDrop>().gameObject);
								itemIndex_inItemSlot_[j] = -1;
							}
						}
					}
				}
			}
			else{
				
				Button_ItemSkills[i].enabled = true;
				
				LabelNumber_ItemSkills[i].text = Data_Singleton.itemSkillNumber[i].ToString();
				
				// Counts the slots holding this item. If there are any, the slot copy's label
				// shows the current count, the overlay turns on and dragging is disabled, so an
				// item already in a slot can't be dragged in again.
				int usedNum = 0;
				for(int j=0; j<itemIndex_inItemSlot_.Length; j++){
					
					if(i == itemIndex_inItemSlot_[j]){
						
						usedNum ++;
						ddContainer[j].GetComponentInChildren<UILabel>().text = Data_Singleton.itemSkillNumber[i].ToString();
						EquipedPanel_ItemSkills[i].SetActive(true);
					}
				}
				
				if(usedNum > 0){
					
					uiDragAndDrop[i].enabled = false;
				}
				else if(usedNum == 0){
					
					uiDragAndDrop[i].enabled = true;
				}
			}
		}
		
		// Example: slots [2, -1, 4] give filledSlots 2 and show Reset, while [-1, -1, -1] hide it.
		int filledSlots = 0;
		for(int i=0; i<itemIndex_inItemSlot_.Length; i++){
				
			if(itemIndex_inItemSlot_[i] != -1){
				
				filledSlots ++;	
			}
		}
		
		if(filledSlots > 0){
				
			ResetButton.SetActive(true);
		}
		else if(filledSlots == 0){
				
			ResetButton.SetActive(false);
		}
	}
	
	public void BttnClick_CloseItem(){
		
		// Like most buttons here, this does nothing while a help panel is showing, so the panel
		// stays open during the guide.
		if(Singleton_Achievement.b_showingHelpPanel) return; //help is showing
		
		gameObject.SetActive(false);
	}
	
	public void BttnClick_StartLevel(){
		
		if(Singleton_Achievement.b_showingHelpPanel) return; //help is showing
		
		Data_Singleton.b_ComeFromMainLevel = true;
		
		StartLevel();
	}
	
	/// <summary>
	/// Saves the hero and all three slots, then asks the scene's UI_MainLevel to load; an empty
	/// slot (-1) is saved as 0. FindObjectOfType returns null when no active UI_MainLevel exists,
	/// so that panel must be in the scene.
	/// </summary>
	public void StartLevel(){
		
		Data_Singleton.SaveSelectedHeroIndex();
		
		for(int i=0; i<itemIndex_inItemSlot_.Length; i++){
			
			Data_Singleton.selectedItemSkillIndex[i] = itemIndex_inItemSlot_[i]+1;
			Data_Singleton.SaveselectedItemSkillIndex_(i);
		}
		
		UI_MainLevel UImainLevelPanel = (UI_MainLevel)FindObjectOfType(typeof(UI_MainLevel));
		UImainLevelPanel.ConfirmLoadLevel();
	}
	
	/// <summary>
	/// Clears every saved slot; InzAndRefresh then destroys the slot copies and finds nothing to
	/// restore.
	/// </summary>
	public void BttnClick_ResetItemSlot(){
		
		if(Singleton_Achievement.b_showingHelpPanel) return; //help is showing
		
		for(int i=0; i<Data_Singleton.selectedItemSkillIndex.Length; i++){
			
			Data_Singleton.selectedItemSkillIndex[i] = 0;
			Data_Singleton.SaveselectedItemSkillIndex_(i);
		}
			
		InzAndRefresh();
	}
	
	public void BttnClick_ResetItemSlot01(){
		
		ResetItemSlot(0);	
	}
	
	public void BttnClick_ResetItemSlot02(){
		
		ResetItemSlot(1);
	}
	
	public void BttnClick_ResetItemSlot03(){
		
		ResetItemSlot(2);
	}
	
	/// <summary>
	/// Saves the slot as empty whether or not it held an item; the copy is destroyed and the
	/// buttons refreshed only when the slot was filled.
	/// </summary>
	private void ResetItemSlot(int slotIndex){
		
		if(Singleton_Achievement.b_showingHelpPanel) return; //help is showing
		
		Data_Singleton.selectedItemSkillIndex[slotIndex] = 0;
		Data_Singleton.SaveselectedItemSkillIndex_(slotIndex);
		
		if(itemIndex_inItemSlot_[slotIndex]!=-1){
			
			Destroy(ddContainer[slotIndex].GetComponentInChildren<UI_DragAndDrop>().gameObject);
			itemIndex_inItemSlot_[slotIndex] = -1;
		
			Refresh_ItemButton_Status();
		}
	}
	
	/// <summary>
	/// Records itemIndex in slot SlotIndex and saves it as itemIndex+1, e.g. item 4 in slot 1 saves
	/// 5, then refreshes so that item's button locks. SlotIndex must be 0..2 and itemIndex a valid
	/// item; neither is range checked.
	/// </summary>
	public void Refresh_Selected_ItemIndex_InItemSlot(int SlotIndex, int itemIndex){
		
		itemIndex_inItemSlot_[SlotIndex] = itemIndex;
		Data_Singleton.selectedItemSkillIndex[SlotIndex] = itemIndex+1;
		Data_Singleton.SaveselectedItemSkillIndex_(SlotIndex);
		
		Refresh_ItemButton_Status();
	}
	
	public void BttnClick_SkillItem01(){
		
		if(Singleton_Achievement.b_showingHelpPanel) return; //help is showing
		
		OpenItemInfoPanel(0);
	}
	
	public void BttnClick_SkillItem02(){
		
		if(Singleton_Achievement.b_showingHelpPanel) return; //help is showing
		
		OpenItemInfoPanel(1);
	}
	
	/// <summary>
	/// Unlike the other item buttons, this one works while help is showing. At the start of the
	/// buy-item guide it moves showHelpStep to 1 and asks the help panel for step 2; in every case
	/// it then opens the info panel.
	/// </summary>
	public void BttnClick_SkillItem03(){
		
		if(Singleton_Achievement.GuidToBuyItem == 0 && Singleton_Achievement.b_showingHelpPanel && showHelpStep == 0){
			showHelpStep = 1;
			UI_MainLevel_Help uImainLevelHelp = (UI_MainLevel_Help)FindObjectOfType(typeof(UI_MainLevel_Help));
			uImainLevelHelp.ShowNextHelp_BuyItem(2, true);
		}
		OpenItemInfoPanel(2);
	}
	
	public void BttnClick_SkillItem04(){
		
		if(Singleton_Achievement.b_showingHelpPanel) return; //help is showing
		
		OpenItemInfoPanel(3);
	}
	
	public void BttnClick_SkillItem05(){
		
		if(Singleton_Achievement.b_showingHelpPanel) return; //help is showing
		
		OpenItemInfoPanel(4);
	}
	
	public void BttnClick_SkillItem06(){
		
		if(Singleton_Achievement.b_showingHelpPanel) return; //help is showing
		
		OpenItemInfoPanel(5);
	}
	
	public void BttnClick_SkillItem07(){
		
		if(Singleton_Achievement.b_showingHelpPanel) return; //help is showing
		
		OpenItemInfoPanel(6);
	}
	
	/// <summary>
	/// Shows and animates the buy dialog for item itemIndex, resets the quantity to 1, fills in the
	/// icon, name and description for the current language, then prices the item.
	/// </summary>
	private void OpenItemInfoPanel(int itemIndex){
		
		ItemInfoPanel.SetActive(true);
		
		GamePlaySingletonData.RefreshLanguageUILabel(ItemInfoPanel.transform);
		
		TweenAlpha[] tweenAlphaChilds = ItemInfoPanel.transform.GetComponentsInChildren<TweenAlpha>();
		for(int i=0; i<tweenAlphaChilds.Length; i++){
						
			tweenAlphaChilds[i].ResetToBeginning();
			tweenAlphaChilds[i].PlayForward();	
		}
		
		TweenScale[] tweenScaleChilds = ItemInfoPanel.transform.GetComponentsInChildren<TweenScale>();
		for(int i=0; i<tweenScaleChilds.Length; i++){
						
			tweenScaleChilds[i].ResetToBeginning();
			tweenScaleChilds[i].PlayForward();	
		}
		
		selectedCurrentItemIndex = itemIndex;
		
		input_ItemInfo_Number.value = "1";
		
		Icon_ItemInfo.spriteName = itemSkills[itemIndex].ItemSkill_BasicAttribute.Icon.name;
		string infoName = string.Empty;
		// A language outside these four leaves the name empty and keeps the description of the
		// item shown before.
		if(GamePlaySingletonData.selectedLangue == SystemLanguage.Chinese){
			
			infoName = itemSkills[itemIndex].ItemSkill_BasicAttribute.Name_CHN;
			label_ItemInfo_Description.text = itemSkills[itemIndex].ItemSkill_BasicAttribute.Descrtiption;
		}
		else if(GamePlaySingletonData.selectedLangue == SystemLanguage.English){
			
			infoName = itemSkills[itemIndex].ItemSkill_BasicAttribute.Name_ENG;
			label_ItemInfo_Description.text = itemSkills[itemIndex].ItemSkill_BasicAttribute.Descrtiption_ENG;
		}
		else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Thai){
			
			infoName = itemSkills[itemIndex].ItemSkill_BasicAttribute.Name_Thai;
			label_ItemInfo_Description.text = itemSkills[itemIndex].ItemSkill_BasicAttribute.Descrtiption_Thai;
		}
		else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese){
			
			infoName = itemSkills[itemIndex].ItemSkill_BasicAttribute.Name_Vitname;
			label_ItemInfo_Description.text = itemSkills[itemIndex].ItemSkill_BasicAttribute.Descrtiption_Vitnam;
		}
		label_ItemInfo_Name.text = infoName;
		
		CaculateCurrencyCost();
	}
	
	/// <summary>
	/// Toggle callback: true selects coins and false selects diamonds; the total is then recomputed
	/// in the new currency.
	/// </summary>
	public void ValueChange(bool value){
		
		b_SelectedCurrency_Coin = value;
		CaculateCurrencyCost();
	}
	
	/// <summary>
	/// int.Parse throws on text that isn't a whole number or is too large for int, so the field
	/// must hold digits.
	/// </summary>
	public void BttnClick_AddItemNumber(){
				
		number_ItemInfo_Buy = int.Parse(input_ItemInfo_Number.value);
		input_ItemInfo_Number.value = (number_ItemInfo_Buy + 1).ToString();
		
		CaculateCurrencyCost();
	}
	
	public void BttnClick_MinusItemNumber(){
		
		number_ItemInfo_Buy = int.Parse(input_ItemInfo_Number.value);
		// This button never lowers the quantity below 1.
		if(number_ItemInfo_Buy == 1) return; 
		input_ItemInfo_Number.value = (number_ItemInfo_Buy - 1).ToString();
		
		CaculateCurrencyCost();
	}
	
	/// <summary>
	/// Turns the quantity field into totals in both currencies, colours the label by whether the
	/// player can afford it, and writes the total for the chosen currency.
	/// </summary>
	private void CaculateCurrencyCost(){
		
		if(!initials) Inz();
		
		// A typed amount below 1 buys one.
		number_ItemInfo_Buy = Mathf.Max(1, int.Parse(input_ItemInfo_Number.value));
		input_ItemInfo_Number.value = number_ItemInfo_Buy.ToString();
		
		// Example: quantity 3 at CoinCost 50 and DiamondCost 2 gives 150 coins and 6 diamonds. The
		// product is unchecked int arithmetic, so a very large quantity wraps around.
		AllCost_Coin = number_ItemInfo_Buy * itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.CoinCost;
		AllCost_Diamond = number_ItemInfo_Buy * itemSkills[selectedCurrentItemIndex].ItemSkill_Cost.DiamondCost;
		
		// White means the player holds enough of the chosen currency, red means not; the label
		// text is set only for the four supported languages.
		if(b_SelectedCurrency_Coin){
			
			if(Singleton_GameCurrency.crrtCoin >= AllCost_Coin){
			
				label_AllCost.color = Color.white;
			}
			else if(Singleton_GameCurrency.crrtCoin < AllCost_Coin){
				
				label_AllCost.color = Color.red;
			}
			
			if(GamePlaySingletonData.selectedLangue == SystemLanguage.Chinese){

				label_AllCost.text = "金币 "+AllCost_Coin.ToString();
			}
			
			if(GamePlaySingletonData.selectedLangue == SystemLanguage.English){
				
				label_AllCost.text = "Gold "+AllCost_Coin.ToString();
			}
			
			if(GamePlaySingletonData.selectedLangue == SystemLanguage.Thai){
				
				label_AllCost.text = "Gold "+AllCost_Coin.ToString();
			}
			
			if(GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese){
				
				label_AllCost.text = "Gold "+AllCost_Coin.ToString();
			}
		}
		else if(!b_SelectedCurrency_Coin){
			
			if(Singleton_GameCurrency.crrtDiamond >= AllCost_Diamond){
			
				label_AllCost.color = Color.white;
			}
			else if(Singleton_GameCurrency.crrtDiamond < AllCost_Diamond){
				
				label_AllCost.color = Color.red;
			}
			
			if(GamePlaySingletonData.selectedLangue == SystemLanguage.Chinese){
			
				label_AllCost.text = "钻石 "+AllCost_Diamond.ToString();
			}
			
			if(GamePlaySingletonData.selectedLangue == SystemLanguage.English){
			
				label_AllCost.text = "Diamond "+AllCost_Diamond.ToString();
			}
			
			if(GamePlaySingletonData.selectedLangue == SystemLanguage.Thai){
			
				label_AllCost.text = "Diamond "+AllCost_Diamond.ToString();
			}
			
			if(GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese){
			
				label_AllCost.text = "Diamond "+AllCost_Diamond.ToString();
			}
		}
		
		// Restarts the label's fade each time the total changes.
		label_AllCost.GetComponent<TweenAlpha>().ResetToBeginning();	
		label_AllCost.GetComponent<TweenAlpha>().PlayForward();
	}
		
	/// <summary>
	/// Spends the totals cached by the last CaculateCurrencyCost call and adds number_ItemInfo_Buy
	/// items; the coin and diamond branches follow the same steps.
	/// </summary>
	public void BttnClick_BuyItemSkill(){
		
		if(b_SelectedCurrency_Coin){
			
			if(Singleton_GameCurrency.crrtCoin >= AllCost_Coin){
				
				// The currency is deducted and recorded before the item count is saved; the
				// refresh then unlocks a newly owned item.
				Singleton_GameCurrency.crrtCoin -= AllCost_Coin;
				Singleton_GameCurrency.Rcd_CrrtCoin();
				
				Data_Singleton.itemSkillNumber[selectedCurrentItemIndex] += number_ItemInfo_Buy;
				Data_Singleton.SaveitemSkillNumber_(selectedCurrentItemIndex);
				
				Refresh_ItemButton_Status();
				
				ItemInfoPanel.SetActive(false);
				
				// During the buy-item guide at step 1, a successful purchase moves to step 2 and
				// shows help step 3 in its success form.
				if(Singleton_Achievement.GuidToBuyItem == 0 && Singleton_Achievement.b_showingHelpPanel && showHelpStep == 1){
					showHelpStep = 2;
					
					UI_MainLevel_Help uImainLevelHelp = (UI_MainLevel_Help)FindObjectOfType(typeof(UI_MainLevel_Help));
					uImainLevelHelp.ShowNextHelp_BuyItem(3, true);
				}
				
				// Reports achievement check 10 after each successful purchase.
				AchievementManager.Detect_Achv_NoTracking(10, true);
			}
			else if(Singleton_GameCurrency.crrtCoin < AllCost_Coin){
				
				// Outside the help guide, a failed purchase while GuidToBuyItem is 0 sets it to 1
				// and saves it, after which the guide's checks for 0 no longer match.
				if(Singleton_Achievement.GuidToBuyItem == 0 && !Singleton_Achievement.b_showingHelpPanel){
					
					Singleton_Achievement.GuidToBuyItem = 1;
					Singleton_Achievement.SaveGuidToBuyItem();
				}
				
				// Inside the guide at step 1, help step 3 is shown in its failure form and
				// showHelpStep stays at 1.
				if(Singleton_Achievement.GuidToBuyItem == 0 && Singleton_Achievement.b_showingHelpPanel && showHelpStep == 1){
					
					UI_MainLevel_Help uImainLevelHelp = (UI_MainLevel_Help)FindObjectOfType(typeof(UI_MainLevel_Help));
					uImainLevelHelp.ShowNextHelp_BuyItem(3, false);
				}
				
				// The free version sends the player to the shop; other versions show the
				// not-enough notice instead.
				if(GamePlaySingletonData.b_FreeVersion){
				
					shop.gameObject.SetActive(true);
					notEnoughCoin.SetActive(false);
				}
				else{
					
					shop.gameObject.SetActive(false);
					notEnoughCoin.SetActive(true);
				}
			}
		}
		else if(!b_SelectedCurrency_Coin){
			
			// The diamond purchase mirrors the coin branch above, using crrtDiamond and
			// AllCost_Diamond.
			if(Singleton_GameCurrency.crrtDiamond >= AllCost_Diamond){
				
				Singleton_GameCurrency.crrtDiamond -= AllCost_Diamond;
				Singleton_GameCurrency.Rcd_CrrtDiamond();
				
				Data_Singleton.itemSkillNumber[selectedCurrentItemIndex] += number_ItemInfo_Buy;
				Data_Singleton.SaveitemSkillNumber_(selectedCurrentItemIndex);
				
				Refresh_ItemButton_Status();
				
				ItemInfoPanel.SetActive(false);
				
				if(Singleton_Achievement.GuidToBuyItem == 0 && Singleton_Achievement.b_showingHelpPanel && showHelpStep == 1){
					showHelpStep = 2;
					
					UI_MainLevel_Help uImainLevelHelp = (UI_MainLevel_Help)FindObjectOfType(typeof(UI_MainLevel_Help));
					uImainLevelHelp.ShowNextHelp_BuyItem(3, true);
				}
				
				AchievementManager.Detect_Achv_NoTracking(10, true);
			}
			else if(Singleton_GameCurrency.crrtDiamond < AllCost_Diamond){
				
				if(Singleton_Achievement.GuidToBuyItem == 0 && !Singleton_Achievement.b_showingHelpPanel){
					
					Singleton_Achievement.GuidToBuyItem = 1;
					Singleton_Achievement.SaveGuidToBuyItem();
				}
				
				if(Singleton_Achievement.GuidToBuyItem == 0 && Singleton_Achievement.b_showingHelpPanel && showHelpStep == 1){
					
					UI_MainLevel_Help uImainLevelHelp = (UI_MainLevel_Help)FindObjectOfType(typeof(UI_MainLevel_Help));
					uImainLevelHelp.ShowNextHelp_BuyItem(3, false);
				}
				
				if(GamePlaySingletonData.b_FreeVersion){

					shop.gameObject.SetActive(true);
					notEnoughCoin.SetActive(false);
				}
				else{
					
					shop.gameObject.SetActive(false);
					notEnoughCoin.SetActive(true);
				}
			}
		}
	}
	
	/// <summary>
	/// Does nothing while help is showing, so the dialog stays open during the guide.
	/// </summary>
	public void BttnClick_CloseItemInfo(){
		
		if(Singleton_Achievement.b_showingHelpPanel) return; //help is showing
		
		ItemInfoPanel.SetActive(false);
	}
}
