using UnityEngine;

/// <summary>
/// One hero of List_Character: what it is, its skill, its upgrade tables and its unlock price.
/// </summary>
[System.Serializable]
public class CharacterBasicInfo
{
    public BaseAttribute ChrBaseAttri = new BaseAttribute();
    public CharacterSkills ChrSkills = new CharacterSkills();
    public UpgradableAttribute ChrAttri = new UpgradableAttribute();
    public CurrencyCost ChrUnlockCost = new CurrencyCost();
}
