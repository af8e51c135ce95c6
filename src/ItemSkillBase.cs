using UnityEngine;

/// <summary>
/// Item skill data, on the same object as the item's SkillBaseData: what the item is, its price and
/// the power it is used with.
/// </summary>
public class ItemSkillBase : MonoBehaviour
{
    public BaseAttribute ItemSkill_BasicAttribute = new BaseAttribute();
    public CurrencyCost ItemSkill_Cost = new CurrencyCost();
    public SkillPowerInfo SkillPower = new SkillPowerInfo();
}
