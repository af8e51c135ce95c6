using UnityEngine;

/// <summary>
/// Inspector data of the levels: the help cards and the free hero suggested for some levels.
/// </summary>
public class List_LevelInfo : MonoBehaviour {

	public HelpText[] helpText = new HelpText[0];
	public SuggestionHeroInLevel[] suggestionHero = new SuggestionHeroInLevel[0];
}
