/*
 * Runs a staged first-time guide over the main level screen. It picks the stage from flags in
 * Singleton_Achievement, which are saved in a fixed order: hero upgrade, rewards level, first
 * hidden level, buying an item, selecting an item, hard mode and hell mode. OpenHelpPanel shows
 * the overlay, and StartOnHelp turns on the matching stage panel and picks a target.
 * CloseHelpPanel carries out that stage's action and saves its flag. The two ShowNextHelp methods
 * step through multi-step stages with half-second coroutines, while Update keeps the mask over
 * crrtTarget every frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UI_MainLevel_Help : MonoBehaviour {
	
	
	/// <summary>
	/// Overlay piece that Update moves onto the current target; its BoxCollider is switched on or
	/// off for each guide step.
	/// </summary>
	public Transform mask;
	public Transform maskBackground;
	/// <summary>
	/// Camera that sees the targets. Start replaces the inspector value with the Camera_UI found
	/// under either UI root, so the inspector value only survives when neither path exists.
	/// </summary>
	public Camera MainCam;
	/// <summary>
	/// Camera that draws the mask; the target's viewport point is turned back into world space
	/// through it.
	/// </summary>
	public Camera UICam; 
 	public Transform Target_HiddenLevel;
	/// <summary>
	/// Targets of the hero upgrade steps, indexed by step minus one; the length is the number of
	/// steps before that guide completes.
	/// </summary>
	public Transform[] Target_HeroLevelUp;
	public Transform Target_RewardLevel;
	public Transform Target_HardButton;
	public Transform Target_HellButton;
	/// <summary>
	/// Targets of the buy item steps, indexed the same way; the length is the number of steps
	/// before the buy guide completes.
	/// </summary>
	public Transform[] Target_BuyItem;
	public Transform Target_SelectItem;
	Vector3 lastMaskPos;
	UI_MainLevel uimainlevel;
	/// <summary>
	/// Parent Panel_Help object holding every stage panel; hiding it hides the whole guide while
	/// each stage panel keeps its own active flag.
	/// </summary>
	GameObject helpPanel;
	public GameObject helpPanel_HiddenLevel;
	public GameObject helpPanel_RewardLevel;
	public GameObject helpPanel_HeroLevelUp;
	public GameObject helpPanel_HardUnlocked;
	public GameObject helpPanel_HellUnlocked;
	public GameObject helpPanel_BuyItem;
	public GameObject helpPanel_SelectItem;
	/// <summary>
	/// 1-based step within the hero upgrade or buy item stage; that step's label and target sit at
	/// index currentStepIndex - 1.
	/// </summary>
	int currentStepIndex;
 
	/// <summary>
	/// Transform the mask follows; while it is null, Update leaves the mask where it is.
	/// </summary>
	Transform crrtTarget;
	/// <summary>
	/// Per-step labels with Label_CHN and Label_ENG children; only one is shown at a time.
	/// </summary>
	public GameObject[] label_HeroLevelUp;
	public GameObject[] label_BuyItem;

	void Start(){  
		#region find
		// Only three stage panels are hidden here; the rest are hidden by CloseAllHelpPanel when
		// StartOnHelp picks a stage.
		uimainlevel = (UI_MainLevel)FindObjectOfType(typeof(UI_MainLevel));
		// The first path that exists wins; if neither is found, MainCam keeps its inspector value.
		if(GameObject.Find("GamePlay/Camera_M/Camera_Perspective/UI_Root/Camera_UI")){
			MainCam = GameObject.Find("GamePlay/Camera_M/Camera_Perspective/UI_Root/Camera_UI").GetComponent<Camera>();
		}else if(GameObject.Find("GamePlay/Camera_M/Camera_Perspective/UI_Root_RewardsLevel/Camera_UI")){
			MainCam = GameObject.Find("GamePlay/Camera_M/Camera_Perspective/UI_Root_RewardsLevel/Camera_UI").GetComponent<Camera>();
		}
		if(!mask){
			// Fallback lookup, used only when no mask was assigned in the inspector.
			mask = transform.FindChild("Camera/Anchor_Center/Panel_Help/MaskedMask").transform;
		}
		helpPanel = transform.FindChild("Camera/Anchor_Center/Panel_Help").gameObject;
		helpPanel_HiddenLevel.SetActive(false); 
		helpPanel_RewardLevel.SetActive(false);
		helpPanel_HeroLevelUp.SetActive(false);  
		#endregion
	}
	public void OpenHelpPanel(){
		mask.gameObject.SetActive(true);
		maskBackground.gameObject.SetActive(true);
		helpPanel.gameObject.SetActive(true);
		// The overlay is shown before the stage is picked, and some stages then hide the mask
		// again.
		StartOnHelp();
	}
	/// <summary>
	/// Uses the same flag chain as StartOnHelp: the first branch whose earlier flags are 1 and
	/// whose own flag is 0 is the one that acts.
	/// </summary>
	public void CloseHelpPanel(){
		if(Singleton_Achievement.GuidToHeroUpgrade==0){
			// Only the first hero step reopens hero info here; later steps are driven by
			// ShowNextHelp_HeroInfo.
			if(currentStepIndex==1){
				Data_Singleton.selectedHeroIndex = 0;
				mask.gameObject.SetActive(true);
				mask.GetComponent<BoxCollider>().enabled = true;
				uimainlevel.OpenHeroInfo();
			}
		}
		else if(Singleton_Achievement.GuidToRewardsLevel == 0
		&& Singleton_Achievement.GuidToHeroUpgrade==1){
			Data_Singleton.selectedHeroIndex = 0;
			mask.GetComponent<BoxCollider>().enabled = true;
			// The rewards stage is saved as done before the reward level starts, so the next
			// opening of the guide goes to the hidden level stage.
			Singleton_Achievement.GuidToRewardsLevel = 1;
			Singleton_Achievement.SaveGuidToRewardsLevel();
			uimainlevel.RewardLevel_Cannon();
			Singleton_Achievement.b_showingHelpPanel = false;
			helpPanel.gameObject.SetActive(false); 
		}
		else if(Singleton_Achievement.Played_1stHiddenLevel == 0
		&& Singleton_Achievement.GuidToRewardsLevel==1
		&& Singleton_Achievement.GuidToHeroUpgrade==1){
			// The hidden level stage only acts when exactly five easy levels are unlocked; any
			// other count leaves everything as it was.
			if(Data_Singleton.unlockedLvl_Easy != 5){
				return;
			}
			// While the buy item guide is still pending, the panel stays up with the collider on;
			// otherwise the guide ends here.
			if(Singleton_Achievement.GuidToBuyItem==0){
				mask.GetComponent<BoxCollider>().enabled = true;
			}else{
				Singleton_Achievement.b_showingHelpPanel = false;
				helpPanel.gameObject.SetActive(false);
			}
			Singleton_Achievement.Played_1stHiddenLevel = 1;
			Singleton_Achievement.SavePlayed_1stHiddenLevel();
 			uimainlevel.LoadSpecificLevel(1,6,1);
		}
		else if(Singleton_Achievement.GuidToBuyItem == 0
		&& Singleton_Achievement.Played_1stHiddenLevel==1
		&& Singleton_Achievement.GuidToRewardsLevel ==1
		&& Singleton_Achievement.GuidToHeroUpgrade==1){
			// Only step 1 clicks the third skill item; later steps are driven by
			// ShowNextHelp_BuyItem.
			if(currentStepIndex==1){
				Data_Singleton.selectedHeroIndex = 0;
				mask.GetComponent<BoxCollider>().enabled = true;
				UIPanel_SelectItem selectItem = (UIPanel_SelectItem)FindObjectOfType(typeof(UIPanel_SelectItem));
				selectItem.BttnClick_SkillItem03();
			}
		}
		
		else if(Singleton_Achievement.GuidToSelectItem == 0
		&& Singleton_Achievement.GuidToBuyItem==1
		&& Singleton_Achievement.Played_1stHiddenLevel==1
		&& Singleton_Achievement.GuidToRewardsLevel ==1
		&& Singleton_Achievement.GuidToHeroUpgrade==1){
			Singleton_Achievement.GuidToSelectItem = 1;
			Singleton_Achievement.SaveGuidToSelectItem();
			mask.GetComponent<BoxCollider>().enabled = true;
			Singleton_Achievement.b_showingHelpPanel = false;
 			helpPanel.gameObject.SetActive(false);
		}
		
		else if(Singleton_Achievement.GuidToHardUnlock == 0
		&& Singleton_Achievement.GuidToSelectItem==1
		&& Singleton_Achievement.GuidToBuyItem==1
		&& Singleton_Achievement.Played_1stHiddenLevel==1
		&& Singleton_Achievement.GuidToRewardsLevel ==1
		&& Singleton_Achievement.GuidToHeroUpgrade==1){
			// Waits for at least 15 unlocked easy levels (14 does nothing); then it saves the flag
			// and switches to hard mode.
			if(Data_Singleton.unlockedLvl_Easy>=15){
				mask.GetComponent<BoxCollider>().enabled = true;
				Singleton_Achievement.GuidToHardUnlock = 1;
				Singleton_Achievement.SaveGuidToHardUnlock();
				Singleton_Achievement.b_showingHelpPanel = false;
				UIMenu_Center center = (UIMenu_Center)FindObjectOfType(typeof(UIMenu_Center));
				center.Bttn_HardMode();
				helpPanel.gameObject.SetActive(false);
			}
		}
		
		else if(Singleton_Achievement.GuidToHellUnlock == 0
		&& Singleton_Achievement.GuidToSelectItem==1
		&& Singleton_Achievement.GuidToBuyItem==1
		&& Singleton_Achievement.GuidToHardUnlock==1
		&& Singleton_Achievement.Played_1stHiddenLevel==1
		&& Singleton_Achievement.GuidToRewardsLevel ==1
		&& Singleton_Achievement.GuidToHeroUpgrade==1
		&& Data_Singleton.unlockedLvl_Hard>=15){
			// The hard level count is part of the branch condition, so with fewer than 15 hard
			// levels no branch matches and the call does nothing.
			mask.GetComponent<BoxCollider>().enabled = true;
			Singleton_Achievement.GuidToHellUnlock = 1;
			Singleton_Achievement.SaveGuidToHellUnlock();
			Singleton_Achievement.b_showingHelpPanel = false;
			UIMenu_Center center = (UIMenu_Center)FindObjectOfType(typeof(UIMenu_Center));
			center.Bttn_HellMode();
			helpPanel.gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// Moves the hero upgrade guide to step index. With three targets, index 3 shows the last
	/// target and adds 100 coins, and index 4 saves GuidToHeroUpgrade and ends the stage.
	/// </summary>
	public void ShowNextHelp_HeroInfo(int index){
		currentStepIndex = index;
		for(int i=0;i<label_HeroLevelUp.Length;i++){
			label_HeroLevelUp[i].SetActive(false);
			// Only the current step's label stays on. Chinese hides its English child; English,
			// Thai and Vietnamese hide the Chinese child; other languages leave both children as
			// they are.
			if(i == currentStepIndex-1){
				label_HeroLevelUp[i].SetActive(true);
 				if(GamePlaySingletonData.selectedLangue == SystemLanguage.Chinese){
					label_HeroLevelUp[i].transform.FindChild("Label_ENG").gameObject.SetActive(false);
				}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.English){
					label_HeroLevelUp[i].transform.FindChild("Label_CHN").gameObject.SetActive(false);
				}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Thai){
					label_HeroLevelUp[i].transform.FindChild("Label_CHN").gameObject.SetActive(false);
				}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese){
					label_HeroLevelUp[i].transform.FindChild("Label_CHN").gameObject.SetActive(false);
				} 
 			}
		}
		// Step 1 opens hero info for hero 0 with the mask collider on; every later step turns the
		// collider off.
		if(currentStepIndex==1){
			mask.GetComponent<BoxCollider>().enabled = true;
			Data_Singleton.selectedHeroIndex = 0;
			uimainlevel.OpenHeroInfo();
		}else{
			mask.GetComponent<BoxCollider>().enabled = false;
		}
		if(currentStepIndex <= Target_HeroLevelUp.Length){
			// The panel is hidden now and shown again half a second later by the coroutine. The
			// coroutine is started by its name string, so renaming it breaks this call.
			helpPanel.gameObject.SetActive(false); 
			StartCoroutine("waitTimeToShowNext_HeroInfo");
			if(currentStepIndex == Target_HeroLevelUp.Length){
				Singleton_GameCurrency.crrtCoin+=100;
				Singleton_GameCurrency.Rcd_CrrtCoin();
			}
		}else{
			Singleton_Achievement.b_showingHelpPanel = false;
			Singleton_Achievement.GuidToHeroUpgrade = 1;
			Singleton_Achievement.SaveGuidToHeroUpgrade();
			helpPanel.gameObject.SetActive(false);
		}
	}
	IEnumerator waitTimeToShowNext_HeroInfo(){  
		yield return new WaitForSeconds(0.5f);
		helpPanel.gameObject.SetActive(true);
		// crrtTarget only moves after the delay, so the mask keeps tracking the previous target in
		// the meantime.
		crrtTarget = Target_HeroLevelUp[currentStepIndex-1];
 	} 
	/// <summary>
	/// With hide false, this only hides every buy label and the mask, shows the panel and returns,
	/// leaving currentStepIndex unchanged. Otherwise it moves to step index like the hero guide and
	/// adds 30 coins on the last target.
	/// </summary>
	public void ShowNextHelp_BuyItem(int index,bool hide){
		if(!hide){
			for(int i=0;i<label_BuyItem.Length;i++){
				label_BuyItem[i].SetActive(false);
			}
			mask.gameObject.SetActive(false);
			maskBackground.gameObject.SetActive(false);
			helpPanel.gameObject.SetActive(true);
			return;
		}
		currentStepIndex = index;
  		for(int i=0;i<label_BuyItem.Length;i++){
			label_BuyItem[i].SetActive(false);
			if(i == currentStepIndex-1){
				label_BuyItem[i].SetActive(true);
 				if(GamePlaySingletonData.selectedLangue == SystemLanguage.Chinese){
					label_BuyItem[i].transform.FindChild("Label_ENG").gameObject.SetActive(false);
				}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.English){
					label_BuyItem[i].transform.FindChild("Label_CHN").gameObject.SetActive(false);
				}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Thai){
					label_BuyItem[i].transform.FindChild("Label_CHN").gameObject.SetActive(false);
				}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese){
					label_BuyItem[i].transform.FindChild("Label_CHN").gameObject.SetActive(false);
				} 
			}
		}
		// Looked up on every call, but only used by step 1, which clicks the third skill item.
		UIPanel_SelectItem selectItem = (UIPanel_SelectItem)FindObjectOfType(typeof(UIPanel_SelectItem));
		if(currentStepIndex==1){
			mask.GetComponent<BoxCollider>().enabled = true;
			selectItem.BttnClick_SkillItem03();
		}else{
			mask.GetComponent<BoxCollider>().enabled = false;
		}
		if(currentStepIndex <= Target_BuyItem.Length){
			// Unlike the hero guide, the target moves at once, while mask and background stay
			// hidden until the coroutine shows them again.
			mask.gameObject.SetActive(false);
			maskBackground.gameObject.SetActive(false);
			helpPanel.gameObject.SetActive(true); 
			crrtTarget = Target_BuyItem[currentStepIndex-1];
			StartCoroutine("waitTimeToShowNext_BuyItem");
			if(currentStepIndex == Target_BuyItem.Length){
				Singleton_GameCurrency.crrtCoin+=30;
				Singleton_GameCurrency.Rcd_CrrtCoin();
			}
		}else{
			// Past the last step, the coroutine finishes the stage after the delay.
			mask.gameObject.SetActive(false);
			maskBackground.gameObject.SetActive(false);
			StartCoroutine("waitTimeToShowNext_BuyItem");
		}
	}
	IEnumerator waitTimeToShowNext_BuyItem(){  
		yield return new WaitForSeconds(0.5f);
		if(currentStepIndex <= Target_BuyItem.Length){
			mask.gameObject.SetActive(true);
			maskBackground.gameObject.SetActive(true);
			helpPanel.gameObject.SetActive(true); 
			crrtTarget = Target_BuyItem[currentStepIndex-1];
		}else{
			Singleton_Achievement.b_showingHelpPanel = false;
			Singleton_Achievement.GuidToBuyItem = 1;
			Singleton_Achievement.SaveGuidToBuyItem();
			// GuidToBuyItem has just been set, so this branch runs whenever the select item guide
			// is still pending and reopens the overlay straight into that stage.
			if(Singleton_Achievement.GuidToBuyItem ==1
			&& Singleton_Achievement.GuidToSelectItem==0){
				Singleton_Achievement.b_showingHelpPanel = true;
				OpenHelpPanel();
			}else{
				helpPanel.gameObject.SetActive(false);
			}
		}
 	} 
	/// <summary>
	/// Picks the guide stage. The stage conditions exclude each other on the flag values, so at
	/// most one block below runs per call.
	/// </summary>
	void StartOnHelp(){  
		if(Singleton_Achievement.GuidToHeroUpgrade == 0){
			// The hero upgrade guide only starts when exactly two easy levels are unlocked.
			// Otherwise both the hero and the rewards stages are saved as done and the overlay is
			// hidden.
			if(Data_Singleton.unlockedLvl_Easy == 2){
				CloseAllHelpPanel();
				helpPanel_HeroLevelUp.SetActive(true);
				currentStepIndex = 1; 
				// Step 1's target and label are set directly here; later steps come from
				// ShowNextHelp_HeroInfo.
				crrtTarget = Target_HeroLevelUp[currentStepIndex-1];
				for(int i=0;i<label_HeroLevelUp.Length;i++){
					label_HeroLevelUp[i].SetActive(false);
					if(i == currentStepIndex-1){
						label_HeroLevelUp[i].SetActive(true);
						if(GamePlaySingletonData.selectedLangue == SystemLanguage.Chinese){
							label_HeroLevelUp[i].transform.FindChild("Label_ENG").gameObject.SetActive(false);
						}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.English){
							label_HeroLevelUp[i].transform.FindChild("Label_CHN").gameObject.SetActive(false);
						}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Thai){
							label_HeroLevelUp[i].transform.FindChild("Label_CHN").gameObject.SetActive(false);
						}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese){
							label_HeroLevelUp[i].transform.FindChild("Label_CHN").gameObject.SetActive(false);
						}
 					}
				}
			}else{
				Singleton_Achievement.b_showingHelpPanel = false;
				Singleton_Achievement.GuidToHeroUpgrade = 1;
				Singleton_Achievement.SaveGuidToHeroUpgrade();
				Singleton_Achievement.GuidToRewardsLevel = 1;
				Singleton_Achievement.SaveGuidToRewardsLevel();
				print("GuidToRewardsLevel  "+Singleton_Achievement.GuidToRewardsLevel);
				CloseAllHelpPanel();
				mask.gameObject.SetActive(false);
				maskBackground.gameObject.SetActive(false);
				return;
			}
		}
		else if(Singleton_Achievement.GuidToRewardsLevel == 0
		&& Singleton_Achievement.GuidToHeroUpgrade==1){
			CloseAllHelpPanel();
			helpPanel_RewardLevel.SetActive(true);
			mask.GetComponent<BoxCollider>().enabled = true;
			// Switches the language children of every label under the parent panel; only Chinese
			// and English switch them, and other languages keep the current state.
			UILabel[] labels = helpPanel.transform.GetComponentsInChildren<UILabel>();
			for(int i=0;i<labels.Length;i++){
				if(GamePlaySingletonData.selectedLangue == SystemLanguage.Chinese){
					if(labels[i].name == "Label_ENG"){
						labels[i].transform.gameObject.SetActive(false);
					}else if(labels[i].name == "Label_CHN"){
						labels[i].transform.gameObject.SetActive(true);
					}
				}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.English){
					if(labels[i].name == "Label_ENG"){
						labels[i].transform.gameObject.SetActive(true);
					}else if(labels[i].name == "Label_CHN"){
						labels[i].transform.gameObject.SetActive(false);
					}
				}
			}
			crrtTarget = Target_RewardLevel;
		}
		
		if(Singleton_Achievement.Played_1stHiddenLevel == 0
		&& Singleton_Achievement.GuidToRewardsLevel==1
		&& Singleton_Achievement.GuidToHeroUpgrade==1){
			CloseAllHelpPanel();
			helpPanel_HiddenLevel.SetActive(true);
			mask.GetComponent<BoxCollider>().enabled = true;
			UILabel[] labels = helpPanel.transform.GetComponentsInChildren<UILabel>();
			for(int i=0;i<labels.Length;i++){
				if(GamePlaySingletonData.selectedLangue == SystemLanguage.Chinese){
					if(labels[i].name == "Label_ENG"){
						labels[i].transform.gameObject.SetActive(false);
					}else if(labels[i].name == "Label_CHN"){
						labels[i].transform.gameObject.SetActive(true);
					}
				}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.English){
					if(labels[i].name == "Label_ENG"){
						labels[i].transform.gameObject.SetActive(true);
					}else if(labels[i].name == "Label_CHN"){
						labels[i].transform.gameObject.SetActive(false);
					}
				}
			}
			crrtTarget = Target_HiddenLevel;
		}
		
		if(Singleton_Achievement.GuidToBuyItem == 0 
		&& Singleton_Achievement.Played_1stHiddenLevel==1
		&& Singleton_Achievement.GuidToRewardsLevel ==1
		&& Singleton_Achievement.GuidToHeroUpgrade==1){
			CloseAllHelpPanel();   
			helpPanel_BuyItem.SetActive(true);
			// The buy guide restarts at step 1 each time the overlay opens while that stage is
			// pending.
			currentStepIndex = 1;
			crrtTarget = Target_BuyItem[currentStepIndex-1];
			for(int i=0;i<label_BuyItem.Length;i++){
				label_BuyItem[i].SetActive(false);
				if(i == currentStepIndex-1){
					label_BuyItem[i].SetActive(true);
					if(GamePlaySingletonData.selectedLangue == SystemLanguage.Chinese){
						label_BuyItem[i].transform.FindChild("Label_ENG").gameObject.SetActive(false);
					}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.English){
						label_BuyItem[i].transform.FindChild("Label_CHN").gameObject.SetActive(false);
					}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Thai){
						label_BuyItem[i].transform.FindChild("Label_CHN").gameObject.SetActive(false);
					}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese){
						label_BuyItem[i].transform.FindChild("Label_CHN").gameObject.SetActive(false);
					}
				}
			}
 		}
		
		if(Singleton_Achievement.GuidToSelectItem == 0
		&& Singleton_Achievement.GuidToBuyItem==1
		&& Singleton_Achievement.Played_1stHiddenLevel==1
		&& Singleton_Achievement.GuidToRewardsLevel ==1
		&& Singleton_Achievement.GuidToHeroUpgrade==1){
			CloseAllHelpPanel();
			helpPanel_SelectItem.SetActive(true);
 			// The select item stage sets no new target and hides the mask and background.
 			mask.gameObject.SetActive(false);
			maskBackground.gameObject.SetActive(false);
			// Unlike the earlier stages, labels are searched only under the select item panel.
			UILabel[] labels = helpPanel_SelectItem.transform.GetComponentsInChildren<UILabel>();
			for(int i=0;i<labels.Length;i++){
				if(GamePlaySingletonData.selectedLangue == SystemLanguage.Chinese){
					if(labels[i].name == "Label_ENG"){
						labels[i].transform.gameObject.SetActive(false);
					}else if(labels[i].name == "Label_CHN"){
						labels[i].transform.gameObject.SetActive(true);
					}
				}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.English){
					if(labels[i].name == "Label_ENG"){
						labels[i].transform.gameObject.SetActive(true);
					}else if(labels[i].name == "Label_CHN"){
						labels[i].transform.gameObject.SetActive(false);
					}
				}
			}
 		}
		
		if(Singleton_Achievement.GuidToHardUnlock == 0
		&& Singleton_Achievement.GuidToSelectItem==1
		&& Singleton_Achievement.GuidToBuyItem==1
		&& Singleton_Achievement.Played_1stHiddenLevel==1
		&& Singleton_Achievement.GuidToRewardsLevel ==1
		&& Singleton_Achievement.GuidToHeroUpgrade==1){
			// Below 15 unlocked easy levels, the stage waits for a later opening.
			if(Data_Singleton.unlockedLvl_Easy < 15){
				return;
			}
			CloseAllHelpPanel();
			helpPanel_HardUnlocked.SetActive(true);
			mask.GetComponent<BoxCollider>().enabled = true;
			UILabel[] labels = helpPanel_HardUnlocked.transform.GetComponentsInChildren<UILabel>();
			for(int i=0;i<labels.Length;i++){
				if(GamePlaySingletonData.selectedLangue == SystemLanguage.Chinese){
					if(labels[i].name == "Label_ENG"){
						labels[i].transform.gameObject.SetActive(false);
					}else if(labels[i].name == "Label_CHN"){
						labels[i].transform.gameObject.SetActive(true);
					}
				}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.English){
					if(labels[i].name == "Label_ENG"){
						labels[i].transform.gameObject.SetActive(true);
					}else if(labels[i].name == "Label_CHN"){
						labels[i].transform.gameObject.SetActive(false);
					}
				}
			}
			crrtTarget = Target_HardButton;
		}
		
		if(Singleton_Achievement.GuidToHellUnlock == 0
		&& Singleton_Achievement.GuidToSelectItem==1
		&& Singleton_Achievement.GuidToBuyItem==1
		&& Singleton_Achievement.GuidToHardUnlock==1
		&& Singleton_Achievement.Played_1stHiddenLevel==1
		&& Singleton_Achievement.GuidToRewardsLevel ==1
		&& Singleton_Achievement.GuidToHeroUpgrade==1){
			// Likewise waits for 15 unlocked hard levels.
			if(Data_Singleton.unlockedLvl_Hard < 15){
				return;
			}
			CloseAllHelpPanel();
			helpPanel_HellUnlocked.SetActive(true);
			mask.GetComponent<BoxCollider>().enabled = true;
			UILabel[] labels = helpPanel_HellUnlocked.transform.GetComponentsInChildren<UILabel>();
			for(int i=0;i<labels.Length;i++){
				if(GamePlaySingletonData.selectedLangue == SystemLanguage.Chinese){
					if(labels[i].name == "Label_ENG"){
						labels[i].transform.gameObject.SetActive(false);
					}else if(labels[i].name == "Label_CHN"){
						labels[i].transform.gameObject.SetActive(true);
					}
				}else if(GamePlaySingletonData.selectedLangue == SystemLanguage.English){
					if(labels[i].name == "Label_ENG"){
						labels[i].transform.gameObject.SetActive(true);
					}else if(labels[i].name == "Label_CHN"){
						labels[i].transform.gameObject.SetActive(false);
					}
				}
			}
			crrtTarget = Target_HellButton;
		}
	}
	/// <summary>
	/// Hides all seven stage panels, so the panel the caller turns on next is the only one visible.
	/// </summary>
	void CloseAllHelpPanel(){
		helpPanel_HiddenLevel.SetActive(false); 
		helpPanel_RewardLevel.SetActive(false);
		helpPanel_HeroLevelUp.SetActive(false); 
		helpPanel_HardUnlocked.SetActive(false); 
		helpPanel_HellUnlocked.SetActive(false);
		helpPanel_BuyItem.SetActive(false);
		helpPanel_SelectItem.SetActive(false);
 	}
	void Update () { 
		if(crrtTarget==null){
			return;
		}
 		// Projects the target through MainCam's viewport onto UICam, then snaps the local position
 		// down to whole units and zeroes z. For example, a local position of (12.7, -3.2, 5)
 		// becomes (12, -4, 0), since FloorToInt rounds negative values down.
 		Vector3 maskPos = MainCam.WorldToViewportPoint(crrtTarget.position);
        mask.transform.position = UICam.ViewportToWorldPoint (maskPos);
 		maskPos = mask.transform.localPosition;
 		maskPos.x = Mathf.FloorToInt(maskPos.x);
		maskPos.y = Mathf.FloorToInt(maskPos.y);
		maskPos.z = 0;
		lastMaskPos = maskPos;
 		mask.transform.localPosition = lastMaskPos;
	}
}
