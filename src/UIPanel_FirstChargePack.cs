/*
 * Handles the buy button of the first-charge pack. With at least 150 diamonds it spends them,
 * marks the pack received, grants 500 coins and skill items, saves each change and closes itself
 * through UI_MainLevel. With fewer diamonds it changes nothing and opens the shop instead.
 */
using UnityEngine;

public class UIPanel_FirstChargePack : MonoBehaviour {
	
	//_-*************************************************************************************************************************************--
	//1.面板：首冲礼包
	//***************************************************************************************		
	
	public void BttnClick_buy () {
		// Example: 149 diamonds opens the shop, while 150 leaves 0 and grants the pack.
		if (Singleton_GameCurrency.crrtDiamond>=150) {
			Singleton_GameCurrency.crrtDiamond-=150;
			Singleton_GameCurrency.Rcd_CrrtDiamond();
			Data_Singleton.firstChargePackReceived=1;
			Data_Singleton.SaveFirstChargePackReceived();
			Singleton_GameCurrency.crrtCoin+=500;
			Singleton_GameCurrency.Rcd_CrrtCoin();							
			Data_Singleton.itemSkillNumber[0]+=20;
			Data_Singleton.itemSkillNumber[1]+=20;
			Data_Singleton.itemSkillNumber[2]+=20;
			Data_Singleton.itemSkillNumber[3]+=10;
			Data_Singleton.itemSkillNumber[5]+=15;
			Data_Singleton.itemSkillNumber[6]+=15;
			Data_Singleton.SaveitemSkillNumber();
			
			gameObject.SetActive(false);	
			UI_MainLevel uimainlevel=(UI_MainLevel)FindObjectOfType(typeof(UI_MainLevel));
			uimainlevel.ButtonClick_CloseFirstChargePack();
		}
		else {
			UI_MainLevel uimainlevel=(UI_MainLevel)FindObjectOfType(typeof(UI_MainLevel));
			uimainlevel.ButtonClick_OpenShop();		
		}
	}	
	//-------------		

}
