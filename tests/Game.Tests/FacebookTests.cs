using UnityEngine;
using Xunit;
using static Fresh;

// The Facebook panel of the map: log-in and share through FacebookSocial_Control, and the panels
// that the wrapper's answers show.
public class FacebookTests
{
	static bool Shows(string panel) { return GameObject.Find("Panel_FacebookRewards/" + panel) != null; }

	[Fact]
	public void LogInThenShareAreSavedAndShown()
	{
		Fresh.Map();
		Do("press UI_MainLevel.ButtonClick_OpenFacebookRwds");
		Assert.False(Shows("panel_FBLogged") || Shows("panel_FBFailed") || Shows("panel_FBWanning"));

		// Sharing asks for a log-in first; the warning goes after 3 s.
		Do("press UIPanel_FacebookSocial.BttnClick_FacebookShare");
		Assert.True(Shows("panel_FBWanning"));
		Assert.NotEmpty(Text("panel_FBWanning/label_FBWanning"));
		Assert.Empty(FB.Shared);
		Fresh.Wait(3.1f);
		Assert.False(Shows("panel_FBWanning"));

		Do("press UIPanel_FacebookSocial.BttnClick_FacebookLogin");
		Assert.True(Shows("panel_FBLogged"));
		Do("press UIPanel_FacebookSocial.BttnClick_FacebookShare");
		Assert.Single(FB.Shared);
		Assert.False(Shows("panel_FBWanning") || Shows("panel_FBFailed"));

		Fresh.Restart();
		Assert.Equal(new[] { 1, 1 }, new[] { Data_Singleton.Facebook_Logged, Data_Singleton.Facebook_Shared });
		Fresh.Load("Level_Main");
		Do("press UI_MainLevel.ButtonClick_OpenFacebookRwds");
		Assert.True(Shows("panel_FBLogged"));
	}

	// A log-in that fails shows the failed panel for a second and saves nothing; sharing then asks
	// for a log-in, and the warning closes with its button.
	[Fact]
	public void FailedLogInShowsFailedPanel()
	{
		Fresh.Map();
		Do("press UI_MainLevel.ButtonClick_OpenFacebookRwds");
		FB.Fails = true;
		Do("press UIPanel_FacebookSocial.BttnClick_FacebookLogin");
		Assert.True(Shows("panel_FBFailed"));
		Assert.False(Shows("panel_FBLogged"));
		Fresh.Wait(1.1f);
		Assert.False(Shows("panel_FBFailed"));
		Assert.Equal(new[] { 0, 0 }, new[] { Data_Singleton.Facebook_Logged, PlayerPrefs.GetInt("Facebook_Logged") });
		Do("press UIPanel_FacebookSocial.BttnClick_FacebookShare");
		Assert.True(Shows("panel_FBWanning"));
		Do("press UIPanel_FacebookSocial.BttnClick_HideFB_WanningPanel");
		Assert.False(Shows("panel_FBWanning"));
	}
}
