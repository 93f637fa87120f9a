/*
 * Drives the editing and saving side of the main window: scene search, deleting with undo and
 * redo, saving the trimmed video, and seeking with the trim selector. Scene search maps the stored
 * sensitivityLevel to a player sensitivity first. Save works as a toggle: while a save is running,
 * the same click cancels it. A new save prepares output and input, makes sure the output folder
 * exists, then stops the player and hands its timeline to the save call. The selector mouse
 * handlers share IsSeeking, ResumeAfterSeek and WasPaused, so a mouse-down must come before its
 * mouse-up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DVDVideoSoft.AppFx;
using DVDVideoSoft.AppFxApi;
using DVDVideoSoft.CDVSMediaPlayer;
using DVDVideoSoft.CDVSMediaPlayer.mmcoreWrapper;
using DVDVideoSoft.Resources;
using DVDVideoSoft.Utils;

namespace FreeVideoDub
{
	public partial class Main : DvsMain
	{
		public void OnFileConversionComplete(ulong status, ulong systemErrorCode, ulong customErrorCode, long param)
		{
			// nothing here

		}

		#region Events
		private void OnNextSceneClick(object sender, EventArgs e)
		{
			DvsMain.Log.Info(StringLookup.Messages.Get(3282));

			// Low is the fallback: a sensitivityLevel outside the three listed levels leaves the search at
			// Low sensitivity.
			DVSMediaWrapper.ESensitive sensitivity = DVSMediaWrapper.ESensitive.Low;
			switch (sensitivityLevel)
			{
				case SensitivityLevel.Low:
					sensitivity = DVSMediaWrapper.ESensitive.Low;
					break;
				case SensitivityLevel.Medium:
					sensitivity = DVSMediaWrapper.ESensitive.Medium;
					break;
				case SensitivityLevel.High:
					sensitivity = DVSMediaWrapper.ESensitive.High;
					break;
			}

			SearchPlayerNextScene(mediaPlayer, sensitivity);

			DvsMain.Log.Info(StringLookup.Messages.Get(3332));
		}

		private void OnPreviousSceneClick(object sender, EventArgs e)
		{
			DvsMain.Log.Info(StringLookup.Messages.Get(3400));

			// Uses the same mapping and Low fallback as the next-scene handler before the
			// previous-scene search.
			DVSMediaWrapper.ESensitive sensitivity = DVSMediaWrapper.ESensitive.Low;
			switch (sensitivityLevel)
			{
				case SensitivityLevel.Low:
					sensitivity = DVSMediaWrapper.ESensitive.Low;
					break;
				case SensitivityLevel.Medium:
					sensitivity = DVSMediaWrapper.ESensitive.Medium;
					break;
				case SensitivityLevel.High:
					sensitivity = DVSMediaWrapper.ESensitive.High;
					break;
			}

			SearchPlayerPreviousScene(mediaPlayer, sensitivity);

			DvsMain.Log.Info(StringLookup.Messages.Get(3450));
		}

		private void OnDeleteClick(object sender, EventArgs e)
		{
			DvsMain.Log.Info(StringLookup.Messages.Get(3500));
			DeleteSelection();
			DvsMain.Log.Info(StringLookup.Messages.Get(3560));
		}

		/// <summary>
		/// Undoes the last deletion on the player timeline.
		/// </summary>
		private void OnUndoClick(object sender, EventArgs e)
		{
			DvsMain.Log.Info(StringLookup.Messages.Get(3620));
			UndoPlayerDelete(mediaPlayer);
			DvsMain.Log.Info(StringLookup.Messages.Get(3660));
		}

		/// <summary>
		/// Redoes the last undone deletion.
		/// </summary>
		private void OnRedoClick(object sender, EventArgs e)
		{
			DvsMain.Log.Info(StringLookup.Messages.Get(3700));
			RedoPlayerDelete(mediaPlayer);
			DvsMain.Log.Info(StringLookup.Messages.Get(3740));
		}

		private void OnSaveClick(object sender, EventArgs e)
		{
			DvsMain.Log.Info(StringLookup.Messages.Get(3780));

			// If a save is already running, this click cancels it. When StopSaving throws, the
			// handler returns before the reset, so the progress bar, status label and button text
			// stay as they are.
			if (IsSaving())
			{
				try
				{
					StopSaving();
				}
				catch (Exception)
				{
					return;
				}

				SetTimerEnabled(ProgressTimer, false);
				SetControlVisible(SaveProgress, false);
				SetControlVisible(StatusLabel, false);
				SaveButton.Text = StringResources.SaveVideo;
				SetProgressValue(SaveProgress, 0);
				StatusLabel.Text = "";
				return;
			}

			// EnsureOutputFolder reads PathBox.Text, so the folder is checked or created before
			// outputFile is read from the same box.
			PrepareOutput();
			PrepareInput();
			PrepareSaving();
			EnsureOutputFolder();

			string outputFile = (string)TrimText(PathBox.Text);

			SaveButton.Text = GetSavingButtonText();
			SetControlVisible(StatusLabel, true);
			StatusLabel.Text = StringResources.PreparingEnvironment;
			SetControlVisible(SaveProgress, true);
			SetProgressValue(SaveProgress, 0);
			SetProgressStyle(SaveProgress, ProgressBarStyle.Continuous);
			ShowOpenFolderLink(OpenFolderLink, OutputPath, false);

			try
			{
				// The player is stopped before its timeline is read and passed to SaveVideo. If
				// any step throws, the UI goes back to its idle state, the same reset as a cancel.
				StopPlayer(mediaPlayer);
				IList<TimeLine> timeLine = mediaPlayer.GetTimeLine();
				mmcoreWrapper.SaveVideo((string)TrimText(NameBox.Text), outputFile, timeLine);
			}
			catch (Exception)
			{
				ShowErrorMessage(string.Format((string)GetCannotSaveVideoMessage(), outputFile));
				SetTimerEnabled(ProgressTimer, false);
				SetControlVisible(SaveProgress, false);
				SetControlVisible(StatusLabel, false);
				SaveButton.Text = StringResources.SaveVideo;
				SetProgressValue(SaveProgress, 0);
				StatusLabel.Text = "";
				return;
			}

			// The progress timer is turned on only after SaveVideo returns without an exception.
			SetTimerEnabled(ProgressTimer, true);
			DvsMain.Log.Info(StringLookup.Messages.Get(3830));
		}

		private void OnSelectorMouseDown(object sender, MouseEventArgs e)
		{
			// With the selector disabled, IsSeeking stays false, so the matching mouse-up also
			// does nothing.
			if (!IsControlEnabled(TrimSelector))
				return;

			IsSeeking = true;
			ResumeAfterSeek = false;
			// WasPaused records whether the player was already paused, so mouse-up resumes playback
			// only if the drag itself paused it.
			WasPaused = IsPlayerPaused(mediaPlayer);

			if (!WasPaused)
				PausePlayer(mediaPlayer);
		}

		private void OnSelectorMouseUp(object sender, MouseEventArgs e)
		{
			if (!IsSeeking)
				return;

			// These early returns happen before IsSeeking is cleared, so it stays true when the
			// player is closed or the selector is disabled.
			if (GetPlayerState(mediaPlayer) == DVSMediaWrapper.EPlayerState.Closed)
				return;

			if (!IsControlEnabled(TrimSelector))
				return;

			IsSeeking = false;

			// ResumeAfterSeek is reset to false on mouse-down, so a seek to the selector position
			// happens unless something sets it to true during the drag.
			if (!ResumeAfterSeek)
			{
				double position = GetSeekPosition();
				SeekPlayer(mediaPlayer, position);
			}

			if (!WasPaused)
				StartPlayerPlayback(mediaPlayer);
		}
		#endregion

		#region Methods
		/// <summary>
		/// Returns null if the dialog is cancelled. Otherwise it returns the chosen file, which is
		/// also stored in OutputPath and PathBox. The dialog opens in OutputPath's folder only when
		/// that folder exists.
		/// </summary>
		private string BrowseOutputPath()
		{
			string path = null;

			if (!string.IsNullOrEmpty(OutputPath))
			{
				string directory = Path.GetDirectoryName(OutputPath);
				if (DirectoryExists(directory))
					SaveDialog.InitialDirectory = directory;
			}

			if (SaveDialog.ShowDialog(this) != DialogResult.OK)
				return path;

			path = SaveDialog.FileName;
			OutputPath = SaveDialog.FileName;
			PathBox.Text = SaveDialog.FileName;

			return path;
		}

		private void EnsureOutputFolder()
		{
			// For example, a PathBox of "D:\Out\clip.mp4" gives "D:\Out".
			string directory = Path.GetDirectoryName(PathBox.Text);

			if (DirectoryExists(directory))
				return;

			try
			{
				CreateFolder(directory);
			}
			catch (Exception)
			{
				// If the folder can't be created, the output-folder setting falls back to the My
				// Videos path and is committed. PathBox.Text is not changed here.
				GetProvider().Set(Defs.PN.OutputFolder.ToString(), FileUtils.GetMyVideoFolderPath());
				CommitOutputFolder();
			}
		}
		#endregion

		#region Void-methods
		private void ClearLayout()
		{
		}

		private void ReportProgress(int progress)
		{
		}
		#endregion
	}
}
