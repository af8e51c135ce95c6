// Stands in for the Everyplay gameplay-recording SDK: keeps the recording state, the thumbnails taken
// and the times the sharing panel was shown, in memory.
public static class Everyplay
{
	public static bool IsRecording, IsPaused;
	public static int Thumbnails, SharingShown;

	public static void StartRecording() { IsRecording = true; IsPaused = false; }
	public static void StopRecording() { IsRecording = false; IsPaused = false; }
	public static void PauseRecording() { IsPaused = IsRecording; }
	public static void ResumeRecording() { IsPaused = false; }
	public static void TakeThumbnail() { if (IsRecording) Thumbnails++; }
	public static void ShowSharing() { SharingShown++; }
}
