using UnityEngine;

/// <summary>
/// Everyplay gameplay recording around a level (UI_StaticTop): start, pause, resume, stop, a thumbnail
/// for the summary and the sharing panel.
/// </summary>
public class EveryPlay_Control : MonoBehaviour {

	public void StartRecording()
	{
		Everyplay.StartRecording();
	}

	public void PauseRecording()
	{
		Everyplay.PauseRecording();
	}

	public void ResumeRecording()
	{
		Everyplay.ResumeRecording();
	}

	public void StopRecording()
	{
		Everyplay.StopRecording();
	}

	public void TakeThumbnail()
	{
		Everyplay.TakeThumbnail();
	}

	public void ShowSharingPanel()
	{
		Everyplay.ShowSharing();
	}
}
