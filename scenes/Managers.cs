// The GameManager object with its data lists (heroes, skills, item skills, level help texts), and the
// hero prefabs that GameManager loads with Resources.Load. Kept across scenes; made only when absent.
using System;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using static Build;

public static class Managers
{
	// Skills.json / ItemSkills.json: the inspector values of each skill object (Data onto its
	// SkillBaseData, Item onto its ItemSkillBase) and the names of the prefabs it spawns.
	[Serializable] public class SkillEntry { public string Name, Bullet, Explosion; public JsonElement Data, Item; }
	[Serializable] public class SkillFile { public SkillEntry[] Skills; }

	public static void Create()
	{
		if (UnityEngine.Object.FindObjectOfType<GameManager>()) return;
		// Its Start fills the hero, item and help lists that the scene's scripts read in their Start.
		Engine.ExecutionOrder[typeof(GameManager)] = -40;
		GameObject root = Go(null, "GameManager", typeof(GameManagerSpawner), typeof(GameManager));
		var manager = root.GetComponent<GameManager>();

		var skills = Add<List_Skill>(root, "List_Skill");
		skills.AllOfSkills = Skills(skills.gameObject, "Skills").Select(s => s.GetComponent<SkillBaseData>()).ToArray();
		var items = Add<List_ItemSkills>(root, "List_ItemSkills");
		items.ItemSkills = Skills(items.gameObject, "ItemSkills").Select(s => s.GetComponent<ItemSkillBase>()).ToArray();
		foreach (ItemSkillBase item in items.ItemSkills) Prices(item.ItemSkill_Cost);

		var heroes = Add<List_Character>(root, "List_Character");
		Fill(heroes, "Heroes");
		manager.Characters = new GameObject[heroes.Characters.Length];
		foreach (CharacterBasicInfo info in heroes.Characters)
		{
			Prices(info.ChrUnlockCost);
			foreach (UpgradableInfo u in info.ChrAttri.MoveSpeed_.Concat(info.ChrAttri.CoolDown_)) Prices(u.Cost);
			foreach (SkillPowerInfo p in info.ChrAttri.SkillPower_) Prices(p.Cost);
			manager.Characters[info.ChrBaseAttri.Index] = Hero(info, skills.AllOfSkills[skills.SwitchEnumNameToIndex(info.ChrSkills.MainSkillName.skillenumname)]);
		}

		Fill(Add<List_LevelInfo>(root, "List_LevelInfo"), "LevelInfo");
	}

	// One skill object per entry under the list, with the prefabs it spawns.
	static GameObject[] Skills(GameObject list, string file)
	{
		return Data<SkillFile>(file).Skills.Select(e =>
		{
			GameObject go = Go(list, e.Name, typeof(SkillBaseData));
			var data = go.GetComponent<SkillBaseData>();
			JsonUtility.FromJsonOverwrite(e.Data.GetRawText(), data);
			if (e.Item.ValueKind == JsonValueKind.Object) JsonUtility.FromJsonOverwrite(e.Item.GetRawText(), go.AddComponent<ItemSkillBase>());
			if (e.Bullet != null) data.BulletAttrbute.BulletPrefab = Spawned(e.Bullet);
			if (e.Explosion != null) data.ExploreAttribute.BulletExplorePrefab = Spawned(e.Explosion);
			return go;
		}).ToArray();
	}

	// A bomb (tag Bomb, on the tap layer 19 so a tap goes to it), a decoy chick or an explosion.
	static GameObject Spawned(string name)
	{
		if (name == "Explosion") return Prefab(name);
		GameObject go = Prefab(name, typeof(BoxCollider), typeof(Rigidbody));
		go.GetComponent<BoxCollider>().isTrigger = true;
		go.GetComponent<Rigidbody>().isKinematic = true;
		if (name == "Bomb") { go.tag = "Bomb"; go.layer = 19; }
		return go;
	}

	// The hero prefab at its Name_System: the chick that CharacterSpawn puts under the navigation
	// agent, with its inspector values (those GameManager.Start also writes into it).
	static GameObject Hero(CharacterBasicInfo info, SkillBaseData skill)
	{
		GameObject hero = Resources.MakeAsset(new GameObject(info.ChrBaseAttri.Name_System) { tag = "Player" });
		foreach (Type t in new[] { typeof(BoxCollider), typeof(CharacterSystem), typeof(CharacterStatus), typeof(PlayerManager), typeof(CharacterSkillManager) })
			hero.AddComponent(t);
		var box = hero.GetComponent<BoxCollider>();
		box.center = new Vector3(0, 1, 0);
		box.size = new Vector3(2, 2, 2);
		var system = hero.GetComponent<CharacterSystem>();
		system.HeroIndex = info.ChrBaseAttri.Index;
		system.ChrBaseAttri = info.ChrBaseAttri;
		system.ChrUpgradableAttri = info.ChrAttri;
		system.characterstatus = hero.GetComponent<CharacterStatus>();
		hero.GetComponent<CharacterSkillManager>().skills = skill.gameObject;
		var cube = Add<AudioSource>(hero, "Cube");
		cube.enabled = false;
		cube.transform.localPosition = new Vector3(0, 0, -3);
		Go(hero, "LookingAround_JNT");
		var sphere = Add<SphereCollider>(hero, "DetectEnemyAround");
		sphere.isTrigger = true;
		sphere.radius = 7;
		sphere.gameObject.AddComponent<DetectEnemyAround_Sphere>();
		return Resources.Register(info.ChrBaseAttri.Name_System, hero);
	}

	// A price given once in the data file holds in every region whose own column the file leaves out.
	static void Prices(CurrencyCost cost)
	{
		foreach (var f in typeof(CurrencyCost).GetFields().Where(f => f.Name.Contains("_") && (int)f.GetValue(cost) == 0))
			f.SetValue(cost, f.Name.StartsWith("Diamond") ? cost.DiamondCost : cost.CoinCost);
	}
}
