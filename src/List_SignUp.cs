using UnityEngine;

/// <summary>
/// Inspector list of the daily sign-up rewards, one per day of the cycle.
/// </summary>
public class List_SignUp : MonoBehaviour {

	public SignUpInfo[] everyDaySignUp = new SignUpInfo[0];
}
