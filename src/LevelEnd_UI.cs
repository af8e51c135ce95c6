/*
 * Returns to the main level by way of the loading scene.
 */
#pragma warning disable 0219
using UnityEngine;

public class LevelEnd_UI : MonoBehaviour {

	public void _BtnClick_HomeLevel() {

        Level_Singleton.GetInstance().loadSceneName = "Level_Main";
        Application.LoadLevel("Loading");

	}
}
