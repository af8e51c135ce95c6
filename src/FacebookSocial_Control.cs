using UnityEngine;

/// <summary>
/// Facebook log-in and share for UIPanel_FacebookSocial, and the custom share of the level summary
/// (UI_StaticTop). A log-in or share is kept in Data_Singleton's Facebook flags and saved; the result
/// goes back to the panel when one is open. Sharing needs a log-in first.
/// </summary>
public class FacebookSocial_Control : MonoBehaviour {

	public void Facebook_Login()
	{
		FB.LogIn(LoginResult);
	}

	public void Facebook_Share()
	{
		Share(string.Empty);
	}

	/// <summary>
	/// Shares the level being played.
	/// </summary>
	public void Facebook_ShareCustom()
	{
		Share(Application.loadedLevelName);
	}

	void Share(string content)
	{
		if (Data_Singleton.Facebook_Logged != 1)
		{
			UIPanel_FacebookSocial panel = (UIPanel_FacebookSocial)FindObjectOfType(typeof(UIPanel_FacebookSocial));
			if (panel)
			{
				panel.ShowFB_WanningPanel("Please log in to Facebook first");
			}
			return;
		}
		FB.Share(content, ShareResult);
	}

	void LoginResult(bool success)
	{
		if (success)
		{
			Data_Singleton.Facebook_Logged = 1;
			Data_Singleton.SaveFacebook_Logged();
		}
		Answer(success);
	}

	void ShareResult(bool success)
	{
		if (success)
		{
			Data_Singleton.Facebook_Shared = 1;
			Data_Singleton.SaveFacebook_Shared();
		}
		Answer(success);
	}

	void Answer(bool success)
	{
		UIPanel_FacebookSocial panel = (UIPanel_FacebookSocial)FindObjectOfType(typeof(UIPanel_FacebookSocial));
		if (!panel)
		{
			return;
		}
		if (success)
		{
			panel.Refresh_Panel();
		}
		else
		{
			panel.ShowFB_FailedPanel();
		}
	}
}
