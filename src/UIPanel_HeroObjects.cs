using UnityEngine;

/// <summary>
/// The 3D hero models behind the hero and level panels: one child per hero, named as the hero's
/// prefab.
/// </summary>
public class UIPanel_HeroObjects : MonoBehaviour {

	/// <summary>
	/// Shows the model named name and hides the others.
	/// </summary>
	public void ShowChick(string name)
	{
		for(int i=0;i<transform.childCount;i++)
		{
			transform.GetChild(i).gameObject.SetActive(transform.GetChild(i).name==name);
		}
	}

	public void HideChickObj()
	{
		for(int i=0;i<transform.childCount;i++)
		{
			transform.GetChild(i).gameObject.SetActive(false);
		}
	}
}
