using UnityEngine;

/// <summary>
/// Puts the selected hero into the level: the hero prefab of Data_Singleton.selectedHeroIndex from
/// GameManager.Characters is created as a child of this object (the hero's navigation agent). A
/// locked hero can be played on the level that offers it for free; RecoverFreeHeroLevelInfo then
/// gives the choice back, as the level info does for a locked hero: hero 0, saved.
/// </summary>
public class CharacterSpawn : MonoBehaviour
{
	[HideInInspector]
	public int spawnedHeroIndex = -1;

	void Awake()
	{
		GameManager gamemanager = (GameManager)FindObjectOfType(typeof(GameManager));
		spawnedHeroIndex = Data_Singleton.selectedHeroIndex;
		GameObject hero = (GameObject)Instantiate(gamemanager.Characters[spawnedHeroIndex], transform.position, transform.rotation);
		// Keeps the prefab's name: achievements know the hero by it.
		hero.name = gamemanager.Characters[spawnedHeroIndex].name;
		hero.transform.parent = transform;
		hero.transform.localPosition = Vector3.zero;
		hero.transform.localRotation = Quaternion.identity;
	}

	public void RecoverFreeHeroLevelInfo()
	{
		if(spawnedHeroIndex > 0 && Data_Singleton.HeroUnlocked[spawnedHeroIndex] == 0)
		{
			Data_Singleton.selectedHeroIndex = 0;
			Data_Singleton.SaveSelectedHeroIndex();
		}
	}
}
