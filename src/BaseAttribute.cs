using UnityEngine;

/// <summary>
/// What a hero or an item skill is: its index (for a hero, its hero index 0-6; for an item, the
/// hero whose own skill it repeats), the Resources path of the hero prefab (Name_System), the icons
/// (their names are NGUI sprite names) and the name and description per language.
/// </summary>
[System.Serializable]
public class BaseAttribute
{
    public int Index;
    public string Name_System;
    public Texture2D Icon;
    public Texture2D SkillIcon;

    public string Name_CHN;
    public string Name_ENG;
    public string Name_Thai;
    public string Name_Vitname;

    public string Descrtiption;
    public string Descrtiption_ENG;
    public string Descrtiption_Thai;
    public string Descrtiption_Vitnam;
}
