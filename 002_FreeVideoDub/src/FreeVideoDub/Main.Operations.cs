/*
 * Holds the main form's player and file operations. Seeks go through SeekTo, which moves the
 * player and then sets the trim bar from the position read back, so the bar follows the player.
 * The selection is kept as two millisecond values that the Set, Clear and Delete steps keep
 * ordered. The flags for the selection end, stopping at the end and frame steps are left for the
 * timer to act on. Output paths come from the settings and the input name: PrepareOutput fixes the
 * path, PrepareSaving records its folder in the provider, and CommitOutputFolder saves the
 * settings. The static proxies at the end cast plain object arguments and forward one call each.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DVDVideoSoft.AppFx;
using DVDVideoSoft.CDVSMediaPlayer;
using DVDVideoSoft.CDVSMediaPlayer.mmcoreWrapper;
using DVDVideoSoft.DialogForms;
using DVDVideoSoft.Presets;
using DVDVideoSoft.Resources;
using DVDVideoSoft.Utils;

namespace FreeVideoDub
{
	public partial class Main : DvsMain
	{
		/// <summary>
		/// The scene search's sensitivity, set from the sensitivity menu.
		/// </summary>
		private enum SensitivityLevel
		{
			Low,
			Medium,
			High
		}

		// Milliseconds of the seeks of Alt+Left/Right and of Page Up/Down.
		private const double JumpStep = 1000;
		private const double PageStep = 5000;

		/// <summary>
		/// No code here assigns it, so it starts at Low, the enum's zero value, until the
		/// sensitivity menu sets it.
		/// </summary>
		private SensitivityLevel sensitivityLevel;
		// Selection start and end on the player's timeline, in milliseconds.
		private ulong selectionStart;
		private ulong selectionEnd;
		// Set by SetSelectionEnd: the next timer tick takes the position as the selection end.
		private bool takeSelectionEnd;
		// Set by PlaySelection: the timer pauses the player past the selection end.
		private bool stopAtSelectionEnd;
		// Set by a frame step: the next timer tick copies the position to the trim bar, even while paused.
		private bool frameStepped;
		private bool IsSeeking;
		private bool ResumeAfterSeek;
		private bool WasPaused;
		private string sourcePath;
		// NeedSaveToAVI, kept in the settings.
		private bool needSaveToAvi;
		private OptionsForm optionsForm;
		private ShortcutsForm shortcutsForm;
		private DpiLayoutAdjuster dpiScaler;
		private readonly string codecFlagName = "CodecWarningShown";

		public Main()
		{
			InitializeComponent();
			dpiScaler = new DpiLayoutAdjuster();
			SetFormIcon(this, Properties.Resources.FormIcon);

			// The window comes back where SaveConfig left it.
			SettingsProvider provider = GetProvider();
			// A missing width reads as 0, so a first run keeps the designer's start position. Each
			// other coordinate falls back to the form's current value. For example, a stored width
			// of 800 with no stored left keeps the current Left.
			if (provider.GetInt(SettingsManager.PN.MainWindowWidth.ToString(), 0) > 0)
			{
				StartPosition = FormStartPosition.Manual;
				Bounds = new Rectangle(provider.GetInt(SettingsManager.PN.MainWindowLeftPos.ToString(), Left), provider.GetInt(SettingsManager.PN.MainWindowTopPos.ToString(), Top),
					provider.GetInt(SettingsManager.PN.MainWindowWidth.ToString(), Width), provider.GetInt(SettingsManager.PN.MainWindowHeight.ToString(), Height));
			}
			needSaveToAvi = provider.GetBool(SettingsManager.PN.NeedSaveToAVI.ToString());
		}

		/// <summary>
		/// The designer's components are released only on an explicit dispose, before the base form
		/// disposes itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				DisposeObject(components);
			}
			base.Dispose(disposing);
		}

		#region Operations of the buttons and keys
		/// <summary>
		/// The trim bar is set from the position the player reports after the seek, not from the
		/// requested value.
		/// </summary>
		private void SeekTo(double position)
		{
			SeekPlayer(mediaPlayer, position);
			TrimSelector.Position = GetMediaPosition();
		}

		private void GoToStart()
		{
			SeekTo(0);
		}

		private void GoToEnd()
		{
			SeekTo(GetPlayerDuration(mediaPlayer));
		}

		private void StepBackward()
		{
			PreviousFrameButton_Click(this, EventArgs.Empty);
		}

		private void StepForward()
		{
			NextFrameButton_Click(this, EventArgs.Empty);
		}

		private void JumpBackward()
		{
			// Near the start, for example at 400 ms, this asks for -600 ms and passes it to
			// SeekPlayer unchanged. The other step methods behave the same way with their own
			// step.
			SeekTo(GetPlayerPosition(mediaPlayer) - JumpStep);
		}

		private void JumpForward()
		{
			SeekTo(GetPlayerPosition(mediaPlayer) + JumpStep);
		}

		private void PageBackward()
		{
			SeekTo(GetPlayerPosition(mediaPlayer) - PageStep);
		}

		private void PageForward()
		{
			SeekTo(GetPlayerPosition(mediaPlayer) + PageStep);
		}

		private void TogglePlayback()
		{
			if (IsPlayerPaused(mediaPlayer))
				StartPlayerPlayback(mediaPlayer);
			else
				PausePlayer(mediaPlayer);
		}

		private void SetSelectionStart()
		{
			// The double position is truncated to whole milliseconds, so 1234.9 becomes 1234. For
			// example, with an end of 3000 and a new start of 5000, the end moves to 5000 and the
			// selection becomes empty.
			selectionStart = (ulong)GetPlayerPosition(mediaPlayer);
			// The start never passes the end: an end before it moves up to it.
			if (selectionEnd < selectionStart)
				selectionEnd = selectionStart;
			UpdateRangeLabels();
			UpdateSelection();
		}

		private void SetSelectionEnd()
		{
			// The end is taken on the next timer tick; a start past the cursor comes back to it
			// first, so the start never passes the end.
			ulong position = (ulong)GetPlayerPosition(mediaPlayer);
			if (selectionStart > position)
				selectionStart = position;
			takeSelectionEnd = true;
		}

		private void ClearSelection()
		{
			// Both values at zero make UpdateSelection hide the range.
			selectionStart = 0;
			selectionEnd = 0;
			UpdateRangeLabels();
			UpdateSelection();
		}

		private void GoToSelectionStart()
		{
			SeekTo(selectionStart);
		}

		private void GoToSelectionEnd()
		{
			SeekTo(selectionEnd);
		}

		private void PlaySelection()
		{
			SeekTo(selectionStart);
			// The flag is set before playback starts, so the timer's check against the end already
			// applies on its first tick.
			stopAtSelectionEnd = true;
			StartPlayerPlayback(mediaPlayer);
		}

		private void DeleteSelection()
		{
			// Without a selection nothing is cut.
			if (selectionEnd <= selectionStart)
				return;
			// After the cut the old bounds no longer match the timeline, so the selection is
			// cleared and the bar position is read again from the player.
			DeletePlayerRange(mediaPlayer, selectionStart, selectionEnd);
			ClearSelection();
			TrimSelector.Position = GetMediaPosition();
		}

		private void UpdateSelection()
		{
			// Equal start and end count as no selection, the same test DeleteSelection uses.
			TrimSelector.ShowRangePos = selectionEnd > selectionStart;
		}

		private void OnClearSelectionClick(object sender, EventArgs e)
		{
			ClearSelection();
		}
		#endregion

		#region Player time and trim bar units
		/// <summary>
		/// The trim bar runs from 0 to its Maximum (its width) over the player's duration.
		/// </summary>
		private int ToRangeValue(double position)
		{
			// For example, a duration of 60000 ms, a Maximum of 600 and a position of 15000 ms
			// give 150. With no duration the result is 0 rather than a division by zero. The cast
			// truncates toward zero.
			double duration = GetPlayerDuration(mediaPlayer);
			return duration > 0 ? (int)(position * TrimSelector.Maximum / duration) : 0;
		}

		private int GetMediaPosition()
		{
			return ToRangeValue(GetPlayerPosition(mediaPlayer));
		}

		private double GetSeekPosition()
		{
			// This is the inverse of ToRangeValue: with the same numbers, a bar position of 150
			// gives 15000 ms.
			return TrimSelector.Position * GetPlayerDuration(mediaPlayer) / TrimSelector.Maximum;
		}

		private string FormatTime(double milliseconds)
		{
			// For example, 3723456 ms gives "01:02:03.456". The hh field shows only the hours part
			// of the TimeSpan, so whole days are not shown.
			return TimeSpan.FromMilliseconds(milliseconds).ToString(@"hh\:mm\:ss\.fff");
		}
		#endregion

		#region Input and output
		private string GetInputFile()
		{
			return NameBox.Text;
		}

		private bool CanOpenFile(string filePath)
		{
			return FileExists(filePath);
		}

		private void ResetSelection()
		{
			ClearSelection();
			TrimSelector.Position = 0;
		}

		/// <summary>
		/// The default output: the input's name in the output folder, or beside the input when the
		/// output goes with it.
		/// </summary>
		private void SetDefaultOutputPath()
		{
			// For example, input C:\in\a.mp4 with OutputSameAsInput set gives C:\in\a.mp4, passed
			// through GetUniqueFileName. Without that setting, the stored output folder is used,
			// or the My Videos folder when none is stored.
			string folder = GetProvider().GetBool(SettingsManager.PN.OutputSameAsInput.ToString())
				? Path.GetDirectoryName(GetInputFile())
				: GetProvider().Get(Defs.PN.OutputFolder.ToString(), FileUtils.GetMyVideoFolderPath());
			OutputPath = GetUniqueFileName(Path.Combine(folder, Path.GetFileName(GetInputFile())));
			PathBox.Text = OutputPath;
		}

		private void AddInputExtension()
		{
			// A name typed without an extension gets the input's one.
			if (!Path.HasExtension(OutputPath))
				OutputPath += Path.GetExtension(GetInputFile());
		}

		private string GetInputFolder()
		{
			// With no input file this falls back to the stored input folder, or "" when none is
			// stored.
			return GetInputFile() != "" ? Path.GetDirectoryName(GetInputFile()) : GetProvider().Get(Defs.PN.InputFolder.ToString(), "");
		}

		private void PrepareOutput()
		{
			// The order matters: the typed path is trimmed, an empty one is replaced by the
			// default, and ConfirmOverwrite runs on the final path. The box then shows that path,
			// which may differ from what was typed.
			OutputPath = (string)TrimText(PathBox.Text);
			if (OutputPath == "")
				SetDefaultOutputPath();
			ConfirmOverwrite();
			PathBox.Text = OutputPath;
		}

		private void PrepareInput()
		{
			sourcePath = (string)TrimText(NameBox.Text);
		}

		private void PrepareSaving()
		{
			// The output's folder is remembered unless the output goes with the input.
			if (!GetProvider().GetBool(SettingsManager.PN.OutputSameAsInput.ToString()))
				GetProvider().Set(Defs.PN.OutputFolder.ToString(), Path.GetDirectoryName(OutputPath));
		}

		private void CommitOutputFolder()
		{
			SettingsManager.GetInstance(GetProvider()).Save();
		}

		private string GetSavingButtonText()
		{
			return StringResources.StopSaving;
		}

		private bool IsSaving()
		{
			// Saving counts as running for as long as ProgressTimer is enabled.
			return IsTimerEnabled(ProgressTimer);
		}

		private void StopSaving()
		{
			mmcoreWrapper.stop();
		}
		#endregion

		#region Options, forms and messages
		private void ApplySettings()
		{
			// Applying options rebuilds the default output whenever an input is loaded, which
			// replaces a path typed earlier.
			if (GetInputFile() != "")
				SetDefaultOutputPath();
		}

		private void RefreshControls()
		{
			ShowOpenFolderLink(OpenFolderLink, OutputPath, false);
		}

		private ShortcutsForm GetShortcutsForm()
		{
			// Closing a form disposes it, so a disposed instance is replaced. Otherwise one
			// instance is reused.
			if (shortcutsForm == null || shortcutsForm.IsDisposed)
				shortcutsForm = new ShortcutsForm();
			return shortcutsForm;
		}

		/// <summary>
		/// Player initialisation failed: nothing can be opened or sought.
		/// </summary>
		private void DisablePlayerControls()
		{
			browseButton.Enabled = false;
			TrimSelector.Enabled = false;
		}

		private void ShowErrorMessage(string message)
		{
			MessageBox.Show(message, GetProgramName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private string GetProgramName()
		{
			return Programs.GetHumanName(appAsmName);
		}

		private string GetOpenFolderText()
		{
			return StringResources.OpenFolder;
		}

		private string GetPlayText()
		{
			return StringResources.Play;
		}

		private string GetPauseText()
		{
			return StringResources.Pause;
		}
		#endregion

		#region Background worker
		// Nothing in this version gives the worker a task.
		private void OnWorkerDoWork(object sender, DoWorkEventArgs e)
		{
		}

		private void OnWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			ReportProgress(e.ProgressPercentage);
		}

		private void OnWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
		}
		#endregion

		#region Proxies
		internal static void PausePlayer(object e)
		{
			((XDVSMediaPlayer)e).Pause();
		}
		internal static void StopPlayer(object e)
		{
			((XDVSMediaPlayer)e).Stop();
		}
		internal static void RefreshPlayer(object e)
		{
			((XDVSMediaPlayer)e).Refresh();
		}
		internal static DVSMediaWrapper.EPlayerState GetPlayerState(object e)
		{
			return ((XDVSMediaPlayer)e).State;
		}
		internal static double GetPlayerPosition(object e)
		{
			return ((XDVSMediaPlayer)e).Position;
		}
		internal static double GetPlayerDuration(object e)
		{
			return ((XDVSMediaPlayer)e).Duration;
		}
		internal static void SetControlText(object e, object o)
		{
			((Control)e).Text = (string)o;
		}
		internal static bool FileExists(object e)
		{
			return File.Exists((string)e);
		}
		internal static DialogResult ShowMessageBox(object e, object o, MessageBoxButtons q, MessageBoxIcon r)
		{
			return MessageBox.Show((string)e, (string)o, q, r);
		}
		/// <summary>
		/// Only one argument is passed, so just {0} in the format string gets a value.
		/// </summary>
		internal static object FormatText(object e, object o)
		{
			return string.Format((string)e, o);
		}
		internal static CutKitStatus CutKitGetStatus()
		{
			return mmcoreWrapper.GetStatus();
		}
		internal static void RemoveAllToolTips(object e)
		{
			((ToolTip)e).RemoveAll();
		}
		internal static void StartWorker(object e)
		{
			((BackgroundWorker)e).RunWorkerAsync();
		}
		internal static void InitPlayer(object e, object o)
		{
			((XDVSMediaPlayer)e).Init((string)o);
		}
		internal static void ClosePlayer(object e)
		{
			((XDVSMediaPlayer)e).Close();
		}
		internal static void OpenPlayerFile(object e, object o)
		{
			((XDVSMediaPlayer)e).Open((string)o);
		}
		internal static ulong GetMediaErrorCode(object e)
		{
			return ((DVSMediaException)e).ErrorCode;
		}
		internal static Size GetControlClientSize(object e)
		{
			return ((Control)e).ClientSize;
		}
		internal static void ActivateForm(object e)
		{
			((Form)e).Activate();
		}
		/// <summary>
		/// Puts the suffix between the file's name and its extension.
		/// </summary>
		internal static object AddFileNameSuffix(object e, object o)
		{
			// For example, "C:\v\a.mp4" with suffix "_1" gives "C:\v\a_1.mp4".
			return Path.Combine(Path.GetDirectoryName((string)e), Path.GetFileNameWithoutExtension((string)e) + (string)o + Path.GetExtension((string)e));
		}
		internal static void ShowWarningMessage(object e, object o)
		{
			MessageBox.Show((string)e, (string)o, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
		/// <summary>
		/// This and the eight setters after it each write the given int to one Preset slot, with
		/// indices 0 through 8 in order.
		/// </summary>
		internal static void pDQHgoP9UsgkFUewmW(object e, int o)
		{
			((Preset)e).SetValue(0, o);
		}
		internal static void Xw4OaXZpRssKRb2331(object e, int o)
		{
			((Preset)e).SetValue(1, o);
		}
		internal static void go4C6UzaLdBbwpdk3H(object e, int o)
		{
			((Preset)e).SetValue(2, o);
		}
		internal static void eivZEBFDqJr8yKLageI(object e, int o)
		{
			((Preset)e).SetValue(3, o);
		}
		internal static void qO7LwaFFWBuDINi31LB(object e, int o)
		{
			((Preset)e).SetValue(4, o);
		}
		internal static void OZTdXmFQS5BAmDwnDUR(object e, int o)
		{
			((Preset)e).SetValue(5, o);
		}
		internal static void L2P9EXFm6usuUFeo2En(object e, int o)
		{
			((Preset)e).SetValue(6, o);
		}
		internal static void aBjIKvF4mst6LK8TtWn(object e, int o)
		{
			((Preset)e).SetValue(7, o);
		}
		internal static void ixKRleFfoYRgIH7kgDa(object e, int o)
		{
			((Preset)e).SetValue(8, o);
		}
		#endregion
	}
}
