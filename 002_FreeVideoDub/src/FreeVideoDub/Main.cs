/*
 * Runs a video-editing main window. On load it applies the culture, starts the background worker,
 * shows the output path, sets tooltips, initializes the media player from the common library
 * folder and sets up DPI scaling. The open-file dialog leads to LoadVideo, which swaps the
 * player's file, resets the selection and recomputes labels and the default output path. Saving
 * takes a path from a dialog and hands over to PrepareSaving. Closing during a save asks first,
 * then stops saving and writes the config.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DVDVideoSoft.AppFx;
using DVDVideoSoft.AppFxApi;
using DVDVideoSoft.CDVSMediaPlayer;
using DVDVideoSoft.Controls;
using DVDVideoSoft.Presets;
using DVDVideoSoft.Resources;
using DVDVideoSoft.Utils;

namespace FreeVideoDub
{
	public partial class Main : DvsMain
	{
		private void SetToolTips()
		{
			// Tooltips are rebuilt from scratch. The play and stop texts come from GetPlayText and
			// GetPauseText at call time, so they reflect the state when this runs.
			RemoveAllToolTips(toolTip);
			toolTip.SetToolTip(goToBeginButton, string.Format(StringLookup.Messages.slyjACeXUP(300), StringResources.GoToBegin));
			toolTip.SetToolTip(togglePlayButton, string.Format(StringLookup.Messages.slyjACeXUP(324), GetPlayText()));
			toolTip.SetToolTip(stopButton, string.Format(StringLookup.Messages.slyjACeXUP(360), GetPauseText()));
			toolTip.SetToolTip(previousFrameButton, string.Format(StringLookup.Messages.slyjACeXUP(396), StringResources.PreviousFrame));
			toolTip.SetToolTip(nextFrameButton, string.Format(StringLookup.Messages.slyjACeXUP(430), StringResources.NextFrame));
			toolTip.SetToolTip(goToEndButton, string.Format(StringLookup.Messages.slyjACeXUP(466), StringResources.GoToEnd));
			toolTip.SetToolTip(scanPrevButton, string.Format(StringLookup.Messages.slyjACeXUP(488), StringResources.ScanPrevScene));
			toolTip.SetToolTip(scanNextButton, string.Format(StringLookup.Messages.slyjACeXUP(506), StringResources.ScanNextScene));
			toolTip.SetToolTip(sensitivityButton, StringResources.Sensitivity);
			toolTip.SetToolTip(trimLeftButton, string.Format(StringLookup.Messages.slyjACeXUP(524), StringResources.TrimLeft));
			toolTip.SetToolTip(trimRightButton, string.Format(StringLookup.Messages.slyjACeXUP(542), StringResources.TrimRight));
			toolTip.SetToolTip(playSelectionButton, string.Format(StringLookup.Messages.slyjACeXUP(560), StringResources.PlaySelection));
			toolTip.SetToolTip(clearSelectionButton, string.Format(StringLookup.Messages.slyjACeXUP(598), StringResources.ClearSelection));
			toolTip.SetToolTip(goToStartSelectionButton, string.Format(StringLookup.Messages.slyjACeXUP(616), StringResources.GoToStartSel));
			toolTip.SetToolTip(goToEndSelectionButton, string.Format(StringLookup.Messages.slyjACeXUP(646), StringResources.GoToEndSel));
			toolTip.SetToolTip(deleteButton, string.Format(StringLookup.Messages.slyjACeXUP(676), StringResources.Delete));
			toolTip.SetToolTip(undoButton, string.Format(StringLookup.Messages.slyjACeXUP(698), StringResources.Undo));
			toolTip.SetToolTip(redoButton, string.Format(StringLookup.Messages.slyjACeXUP(726), StringResources.Redo));
			toolTip.SetToolTip(shortcutsButton, StringResources.SeeShortcuts);
			toolTip.SetToolTip(browseButton, StringResources.OpenFile);
			toolTip.SetToolTip(outputFileButton, StringResources.OutputFile);
			toolTip.SetToolTip(startSelectionLabel, StringResources.StartSelectionPosition);
			toolTip.SetToolTip(endSelectionLabel, StringResources.EndSelectionPosition);
			toolTip.SetToolTip(selectionDurationLabel, StringResources.SelectionDuration);
			toolTip.SetToolTip(cursorPositionLabel, StringResources.CursorPosition);
			toolTip.SetToolTip(totalDurationLabel, StringResources.TotalDuration);
		}

		private void MainFormLoad(object sender, EventArgs e)
		{
			if (Log.IsTraceEnabled)
			{
				Log.Trace(StringLookup.Messages.slyjACeXUP(766));
			}
			// The culture is applied before SetToolTips and the folder-link text read from the
			// string resources further down.
			locMgr.ApplyCultureForAll(null);
			StartWorker(backgroundWorker);
			PathBox.Text = OutputPath;
			if (Log.IsTraceEnabled)
			{
				Log.Trace(StringLookup.Messages.slyjACeXUP(796));
			}
			SetToolTips();
			// The working directory is saved so it can be restored after InitPlayer. It switches
			// to the library folder only when that path is non-empty.
			string currentDirectory = Directory.GetCurrentDirectory();
			string libraryPath = FileUtils.GetDvsPath(FileUtils.DvsFolderType.CommonLib);
			try
			{
				if (libraryPath != "")
				{
					Directory.SetCurrentDirectory(libraryPath);
				}
				InitPlayer(mediaPlayer, StringLookup.Messages.slyjACeXUP(826));
			}
			catch (DVSMediaException ex)
			{
				// A player failure is reported and the player controls disabled, but the form
				// still finishes loading.
				ShowErrorMessage(ex.Message);
				DisablePlayerControls();
			}
			catch (Exception ex2)
			{
				ShowErrorMessage(ex2.Message);
				DisablePlayerControls();
			}
			// This is reached after success or after either catch, so the original directory comes
			// back in both cases.
			Directory.SetCurrentDirectory(currentDirectory);
			OpenFolderLink.Text = GetOpenFolderText();
			// The Initialized guard keeps the scaler from being set up twice.
			if (!dpiScaler.Initialized)
			{
				dpiScaler.Init(this);
				dpiScaler.AdjustOnDpiChange();
			}
		}

		private void ConfirmFormClosing(object sender, FormClosingEventArgs e)
		{
			if (IsSaving())
			{
				// Any answer but Yes cancels the close and leaves the save running. Yes stops the
				// save before the config is written.
				if (MessageBox.Show(StringResources.CloseQuestion, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					e.Cancel = true;
					return;
				}
				StopSaving();
			}
			// Cancel is cleared explicitly, so the close proceeds once this point is reached.
			e.Cancel = false;
			SaveConfig();
			base.OnFormClosing(sender, e);
		}

		private void MainFormClosed(object sender, FormClosedEventArgs e)
		{
		}

		private void HandleDragEnter(object sender, DragEventArgs e)
		{
			// The Copy effect is set only when the drag carries file-drop data. Otherwise the
			// effect is left untouched, so other data is not accepted as a copy.
			if (GetDataObjectData(GetDragData(e), DataFormats.FileDrop) != null)
				e.Effect = DragDropEffects.Copy;
		}

		private void HandleDragDrop(object sender, DragEventArgs e)
		{
			HandleFileDrop(sender, e);
		}

		private void CheckCodecSupport(object sender, EventArgs e)
		{
			// The registry flag defaults to 0. On a first run it reads 0, so the warning shows and
			// 1 is written. Later runs read 1 and skip the warning.
			int warningShown = Regedit.ReadInt(false, Programs.GetRegKey(appAsmName), codecFlagName, 0);
			if (warningShown == 0)
			{
				ShowWarningMessage(StringResources.VideoDubNotSupportSomeCodecs, GetProgramName());
				Regedit.WriteValue(false, Programs.GetRegKey(appAsmName), codecFlagName, 1);
			}
		}

		private void MainFormHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			OnHelpRequested();
		}

		private void OnOpenFileClick(object sender, EventArgs e)
		{
			Log.Info(StringLookup.Messages.slyjACeXUP(866));
			// The dialog starts in the current input's folder, or in the user's video folder when
			// no input is set.
			if (string.IsNullOrEmpty(GetInputFile()))
			{
				openFileDialog.InitialDirectory = FileUtils.GetMyVideoFolderPath();
			}
			else
			{
				openFileDialog.InitialDirectory = Path.GetDirectoryName(GetInputFile());
			}
			// LoadVideo runs only when the dialog is confirmed and CanOpenFile accepts the file.
			// Its return code is not used here.
			if (openFileDialog.ShowDialog(this) == DialogResult.OK && CanOpenFile(openFileDialog.FileName))
			{
				LoadVideo(openFileDialog.FileName);
			}
			Log.Info(StringLookup.Messages.slyjACeXUP(906));
		}

		private Preset CreateDefaultPreset()
		{
			Preset preset = new Preset();
			pDQHgoP9UsgkFUewmW(preset, 1);
			Xw4OaXZpRssKRb2331(preset, 0);
			go4C6UzaLdBbwpdk3H(preset, 0);
			eivZEBFDqJr8yKLageI(preset, 0);
			qO7LwaFFWBuDINi31LB(preset, 22);
			OZTdXmFQS5BAmDwnDUR(preset, 1);
			L2P9EXFm6usuUFeo2En(preset, 0);
			aBjIKvF4mst6LK8TtWn(preset, 0);
			ixKRleFfoYRgIH7kgDa(preset, 0);
			return preset;
		}

		private string GetUniqueFileName(string filePath)
		{
			// The suffix is always added, and an index is appended only when the suffixed name
			// already exists.
			string result = (string)AddFileNameSuffix(filePath, StringLookup.Messages.slyjACeXUP(946));
			if (File.Exists(result))
			{
				result = FileUtils.AppendIndexToFileName(result);
			}
			return result;
		}

		/// <summary>
		/// Returns 0 on success and -1 after a reported open failure. Media error code 25 returns
		/// -2 at once, with no message and NameBox left as it was.
		/// </summary>
		private int LoadVideo(string filePath)
		{
			try
			{
				ClosePlayer(mediaPlayer);
				OpenPlayerFile(mediaPlayer, filePath);
			}
			catch (DVSMediaException ex)
			{
				if (GetMediaErrorCode(ex) == 25ul)
				{
					return -2;
				}
				// On a failed open the name box is cleared and the player repainted before the
				// error is shown.
				NameBox.Text = "";
				RefreshPlayer(mediaPlayer);
				ShowErrorMessage(string.Format(StringResources.CannotOpenVideo, filePath));
				return -1;
			}
			ResetSelection();
			NameBox.Text = filePath;
			totalDurationLabel.Text = FormatTime((long)GetPlayerDuration(mediaPlayer));
			// The trim range matches the selector's client width in pixels. For example, a
			// 600-pixel-wide selector gets Maximum 600.
			TrimSelector.Maximum = GetControlClientSize(TrimSelector).Width;
			// The default output path is recomputed for the new input before the folder link is
			// shown with it.
			SetDefaultOutputPath();
			ShowOpenFolderLink(OpenFolderLink, OutputPath, false);
			ActivateForm(this);
			RefreshPlayer(mediaPlayer);
			return 0;
		}

		private void OnSaveOutputClick(object sender, EventArgs e)
		{
			Log.Info(StringLookup.Messages.slyjACeXUP(956));
			if (SaveDialog.ShowDialog(this) == DialogResult.OK)
			{
				OutputPath = SaveDialog.FileName;
				// This runs before the comparison below, so the check sees the path as
				// AddInputExtension leaves it.
				AddInputExtension();
				// Saving over the input file is avoided by appending an index; the comparison
				// ignores case, as a Windows file system does.
				if (string.Equals(OutputPath, GetInputFile(), StringComparison.OrdinalIgnoreCase))
				{
					OutputPath = FileUtils.AppendIndexToFileName(OutputPath);
				}
				// The box is updated before PrepareSaving, so it shows the final path, including
				// any appended index.
				PathBox.Text = OutputPath;
				PrepareSaving();
			}
			Log.Info(StringLookup.Messages.slyjACeXUP(996));
		}
	}
}
