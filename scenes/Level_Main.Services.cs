// Scene Level_Main: the service wrappers that the map's panels look for, and the hero models shown
// behind the hero and level panels.
using UnityEngine;
using static Build;

public static partial class Level_Main
{
	// The wrappers of the billing, ad, Facebook and Everyplay services, with the carrier-billing
	// plugin's receiver (named AseanPay, as the plugin answers it) and its status texts, in a build
	// that sells through carrier billing only (an Android plugin: AseanPay.Start calls Java). The iOS
	// wrapper keeps itself across scenes, so it is made only when absent.
	public static void Services()
	{
		if (!Object.FindObjectOfType<IOSNative_Control>()) Go(null, "IOSNative_Control", typeof(IOSNative_Control));
		GameObject services = Go(null, "Services");
		G(services, "GoogleIAP_Control GoogleIAP_Control", "GoogleAds_Control GoogleAds_Control", "Chartboost_Control Chartboost_Control",
			"Vungle_Control Vungle_Control", "EveryPlay_Control EveryPlay_Control", "FacebookSocial_Control FacebookSocial_Control");
		if (GamePlaySingletonData.SDKTrigger.b_AseanDCB)
			G(services, "AseanDCB_Control AseanDCB_Control", "AseanDCB_Control/AseanPay AseanPay", "AseanDCB_Control/canvas",
				"AseanDCB_Control/canvas/statusText UnityEngine.UI.Text", "AseanDCB_Control/canvas/referenceText UnityEngine.UI.Text");
		Bind(services);
	}

	// One model per hero, named as the hero's prefab (UIPanel_HeroObjects.ShowChick).
	static void HeroModels()
	{
		GameObject models = Go(null, "UIPanel_HeroObjects", typeof(UIPanel_HeroObjects));
		foreach (CharacterBasicInfo hero in Object.FindObjectOfType<List_Character>().Characters) Go(models, hero.ChrBaseAttri.Name_System);
	}
}
