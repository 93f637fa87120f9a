// Stand-in for the framework's localised strings (one language), written from the names the
// program uses.
namespace DVDVideoSoft.Resources
{
	public static class StringResources
	{
		public static string GoToBegin { get { return "Go to begin"; } }
		public static string PreviousFrame { get { return "Previous frame"; } }
		public static string NextFrame { get { return "Next frame"; } }
		public static string GoToEnd { get { return "Go to end"; } }
		public static string Play { get { return "Play"; } }
		public static string Pause { get { return "Pause"; } }
		public static string ScanPrevScene { get { return "Previous scene"; } }
		public static string ScanNextScene { get { return "Next scene"; } }
		public static string Sensitivity { get { return "Sensitivity"; } }
		public static string TrimLeft { get { return "Selection start"; } }
		public static string TrimRight { get { return "Selection end"; } }
		public static string PlaySelection { get { return "Play selection"; } }
		public static string ClearSelection { get { return "Clear selection"; } }
		public static string GoToStartSel { get { return "Go to selection start"; } }
		public static string GoToEndSel { get { return "Go to selection end"; } }
		public static string Delete { get { return "Delete selection"; } }
		public static string Undo { get { return "Undo"; } }
		public static string Redo { get { return "Redo"; } }
		public static string SeeShortcuts { get { return "Keyboard shortcuts"; } }
		public static string OpenFile { get { return "Open a video"; } }
		public static string OutputFile { get { return "Output file"; } }
		public static string OpenFolder { get { return "Open folder"; } }
		public static string StartSelectionPosition { get { return "Selection start"; } }
		public static string EndSelectionPosition { get { return "Selection end"; } }
		public static string SelectionDuration { get { return "Selection length"; } }
		public static string CursorPosition { get { return "Cursor position"; } }
		public static string TotalDuration { get { return "Total duration"; } }
		public static string CloseQuestion { get { return "A video is being saved. Stop it and close?"; } }
		public static string VideoDubNotSupportSomeCodecs { get { return "Some codecs are not supported."; } }
		public static string CannotOpenVideo { get { return "Cannot open the video {0}"; } }
		public static string OverWriteIfExistsQuestion { get { return "{0} exists. Write over it?"; } }
		public static string SaveVideo { get { return "Save video"; } }
		public static string StopSaving { get { return "Stop"; } }
		public static string PreparingEnvironment { get { return "Preparing..."; } }
	}
}
