/*
 * Shows up to three star icons for one level when the object starts, using per-level flags read
 * from Data_Singleton. LevelMode picks the easy (1), hard (2) or hell (3) tables, and
 * SndryLvl_Index 1 switches to that mode's hidden-level tables. For any other LevelMode the stars
 * are left as they are.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
using UnityEngine.Purchasing;

public class UIStars_Display : MonoBehaviour {
	/// <summary>
	/// One-based level number: regular tables are read at Lvl_Index - 1, hidden tables at
	/// Lvl_Index/5 - 1.
	/// </summary>
	public int Lvl_Index;
	public int LevelMode;
	public int SndryLvl_Index;
	/// <summary>
	/// Needs at least three entries; star_[0], star_[1] and star_[2] follow flags a, b and c.
	/// </summary>
	public GameObject[] star_;
	// Use this for initialization
	void Start () {
		// All three stars are hidden first, so only flags equal to 1 end up shown; any other value
		// leaves that star hidden.
		if(LevelMode == 1){
			for(int i = 0; i < 3; i++){
				star_[i].SetActive(false);
			}
			int a = Data_Singleton.Star_a_Lvls_Easy[Lvl_Index - 1];
			int b = Data_Singleton.Star_b_Lvls_Easy[Lvl_Index - 1];
			int c = Data_Singleton.Star_c_Lvls_Easy[Lvl_Index - 1];
			if(SndryLvl_Index == 1){
				// Hidden slot comes from integer division, so Lvl_Index must be at least 5; for
				// example, Lvl_Index 10 reads slot 1, and 10 through 14 all read that same slot.
				a = Data_Singleton.Star_a_Lvls_Easy_Hidden[(Lvl_Index/5)-1];
				b = Data_Singleton.Star_b_Lvls_Easy_Hidden[(Lvl_Index/5)-1];
				c = Data_Singleton.Star_c_Lvls_Easy_Hidden[(Lvl_Index/5)-1];
			}

			if(a == 1){
				star_[0].SetActive(true);
			}

			if(b == 1){
				star_[1].SetActive(true);
			}
			if(c == 1){
				star_[2].SetActive(true);
			}


		}else if(LevelMode == 2){
			for(int i = 0; i < 3; i++){
				star_[i].SetActive(false);
			}
			int a = Data_Singleton.Star_a_Lvls_Hard[Lvl_Index - 1];
			int b = Data_Singleton.Star_b_Lvls_Hard[Lvl_Index - 1];
			int c = Data_Singleton.Star_c_Lvls_Hard[Lvl_Index - 1];
			if(SndryLvl_Index == 1){
				a = Data_Singleton.Star_a_Lvls_Hard_Hidden[(Lvl_Index/5)-1];
				b = Data_Singleton.Star_b_Lvls_Hard_Hidden[(Lvl_Index/5)-1];
				c = Data_Singleton.Star_c_Lvls_Hard_Hidden[(Lvl_Index/5)-1];
			}
			
			if(a == 1){
				star_[0].SetActive(true);
			}
			
			if(b == 1){
				star_[1].SetActive(true);
			}
			if(c == 1){
				star_[2].SetActive(true);
			}
		}else if(LevelMode == 3){
			for(int i = 0; i < 3; i++){
				star_[i].SetActive(false);
			}
			int a = Data_Singleton.Star_a_Lvls_Hell[Lvl_Index - 1];
			int b = Data_Singleton.Star_b_Lvls_Hell[Lvl_Index - 1];
			int c = Data_Singleton.Star_c_Lvls_Hell[Lvl_Index - 1];
			if(SndryLvl_Index == 1){
				a = Data_Singleton.Star_a_Lvls_Hell_Hidden[(Lvl_Index/5)-1];
				b = Data_Singleton.Star_b_Lvls_Hell_Hidden[(Lvl_Index/5)-1];
				c = Data_Singleton.Star_c_Lvls_Hell_Hidden[(Lvl_Index/5)-1];
			}
			
			if(a == 1){
				star_[0].SetActive(true);
			}
			
			if(b == 1){
				star_[1].SetActive(true);
			}
			if(c == 1){
				star_[2].SetActive(true);
			}
		}
	}
	

}
