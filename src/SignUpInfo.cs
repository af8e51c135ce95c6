using UnityEngine;

/// <summary>
/// One day of the sign-up calendar: an item skill picked at random from Pick_SkillItem when
/// Enable_Get_SkillItem is set, otherwise Get_SignUp of the currency Currency_SignUp.
/// </summary>
[System.Serializable]
public class SignUpInfo
{
	public bool Enable_Get_SkillItem;
	public SkillEnumName[] Pick_SkillItem = new SkillEnumName[0];
	public GameCurrency Currency_SignUp = new GameCurrency();
	public int Get_SignUp;
}
