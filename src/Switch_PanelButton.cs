/*
 * Shows one of two child buttons at a time; Start finds Button_F and Button_Z by name and shows
 * Button_Z, so the show methods need Start to have run.
 */
#pragma warning disable 0219
using UnityEngine;

public class Switch_PanelButton : MonoBehaviour {
    Transform button_F;
    Transform button_Z;
	// Use this for initialization
	void Start () {
        button_F = transform.FindChild("Button_F");
        button_Z = transform.FindChild("Button_Z");
        _show_ButtonZ();
	}
    public void _show_ButtonF()
    {
        button_F.gameObject.SetActive(true);
        button_Z.gameObject.SetActive(false);
    }
    public void _show_ButtonZ()
    {
        button_F.gameObject.SetActive(false);
        button_Z.gameObject.SetActive(true);
    }
}
