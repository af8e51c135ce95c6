/*
 * Enlarges and raises the button for the current level on this panel, so that it stands out when
 * the map is shown. Start finds five child buttons by name. It then reads the shared
 * Level_Singleton._currentLevelIndex once and changes only the matching button.
 */
using UnityEngine;

//this script just  add a highlight on current level while in the mapscene

public class UI_MenuPanel_InLevel : MonoBehaviour {
    GameObject _Btn_Level01;
    GameObject _Btn_Level02;
    GameObject _Btn_Level03;
    GameObject _Btn_Level04;
    GameObject _Btn_Level05;
		
	/// <summary>
	/// Runs once, so the highlight is applied a single time for each instance. An index outside 1
	/// to 5 leaves every button unchanged.
	/// </summary>
	void Start () {
        _Btn_Level01 = transform.FindChild("Button_L1").gameObject;
        _Btn_Level02 = transform.FindChild("Button_L2").gameObject;
        _Btn_Level03 = transform.FindChild("Button_L3").gameObject;
        _Btn_Level04 = transform.FindChild("Button_L4").gameObject;
        _Btn_Level05 = transform.FindChild("Button_L5").gameObject;

        //plus when at display.
        switch (Level_Singleton._currentLevelIndex)
        {
            case 1:
                // Adds 0.4 to each scale axis and moves the button 18 units up in local space. For
                // example, a scale of 1 becomes 1.4.
                _Btn_Level01.transform.localScale += 0.4f * Vector3.one;
                _Btn_Level01.transform.localPosition += 18f * Vector3.up;
                break;
            case 2:
                _Btn_Level02.transform.localScale += 0.4f * Vector3.one;
                _Btn_Level02.transform.localPosition += 18f * Vector3.up;
                break;
            case 3:
                _Btn_Level03.transform.localScale += 0.4f * Vector3.one;
                _Btn_Level03.transform.localPosition += 18f * Vector3.up;
                break;
            case 4:
                _Btn_Level04.transform.localScale += 0.4f * Vector3.one;
                _Btn_Level04.transform.localPosition += 18f * Vector3.up;
                break;
            case 5:
                _Btn_Level05.transform.localScale += 0.4f * Vector3.one;
                _Btn_Level05.transform.localPosition += 18f * Vector3.up;
                break;
        }
	}
	
	
}
