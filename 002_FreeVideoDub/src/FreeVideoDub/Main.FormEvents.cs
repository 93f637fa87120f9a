/*
 * Event handlers for the main form. Key presses are dispatched by modifier to playback, seeking
 * and selection commands. The two path boxes are mirrored into the source and output paths. A
 * timer polls the CutKit save status to drive the progress bar and reset the save UI when saving
 * ends or fails. Resizing recomputes the path-row layout, and the options form is created once and
 * then reused.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using DVDVideoSoft.AppFx;
using DVDVideoSoft.AppFxApi;
using DVDVideoSoft.CDVSMediaPlayer;
using DVDVideoSoft.CDVSMediaPlayer.mmcoreWrapper;
using DVDVideoSoft.Utils;
using DVDVideoSoft.DialogForms;
using DVDVideoSoft.Presets;
using DVDVideoSoft.Resources;
using System.Runtime.CompilerServices;

namespace FreeVideoDub
{
	public partial class Main : DvsMain
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleKeyShortcuts(object sender, KeyEventArgs e)
		{
			// Shortcuts are skipped while either path box has focus, so letters and Space edit the
			// text instead of controlling playback.
			if (ActiveControl.Name == PathBox.Name || ActiveControl.Name == NameBox.Name)
				return;

			// Modifiers are tested in the order Shift, Control, Alt, and each branch returns. So
			// Ctrl+Shift+M is handled only as Shift+M, and an unmatched key with a modifier does
			// nothing.
			if (e.Shift)
			{
				switch (e.KeyCode)
				{
					case Keys.Space:
						// Shift+Space plays only the selection when paused; plain Space toggles
						// playback and Ctrl+Space starts normal playback.
						if (IsPlayerPaused(mediaPlayer))
							PlaySelection();
						else
							PausePlayer(mediaPlayer);
						e.Handled = true;
						break;
					case Keys.M:
						GoToSelectionStart();
						e.Handled = true;
						break;
					case Keys.N:
						GoToSelectionEnd();
						e.Handled = true;
						break;
				}
				return;
			}

			if (e.Control)
			{
				switch (e.KeyCode)
				{
					case Keys.Space:
						if (IsPlayerPaused(mediaPlayer))
							StartPlayerPlayback(mediaPlayer);
						else
							PausePlayer(mediaPlayer);
						break;
					case Keys.Left:
						StepBackward();
						e.Handled = true;
						break;
					case Keys.Right:
						StepForward();
						e.Handled = true;
						break;
				}
				return;
			}

			if (e.Alt)
			{
				switch (e.KeyCode)
				{
					case Keys.Left:
						JumpBackward();
						e.Handled = true;
						break;
					case Keys.Right:
						JumpForward();
						e.Handled = true;
						break;
				}
				return;
			}

			// With no modifier, M and N set the selection bounds (Shift+M/N jump to them), and
			// both Delete and X delete the selection.
			switch (e.KeyCode)
			{
				case Keys.PageDown:
					PageForward();
					e.Handled = true;
					break;
				case Keys.Space:
					TogglePlayback();
					e.Handled = true;
					break;
				case Keys.Home:
					GoToStart();
					e.Handled = true;
					break;
				case Keys.PageUp:
					PageBackward();
					e.Handled = true;
					break;
				case Keys.End:
					GoToEnd();
					e.Handled = true;
					break;
				case Keys.Delete:
					DeleteSelection();
					e.Handled = true;
					break;
				case Keys.A:
					// Scene navigation reuses the toolbar click handlers, passing null event args.
					OnPreviousSceneClick(sender, null);
					e.Handled = true;
					break;
				case Keys.M:
					SetSelectionStart();
					e.Handled = true;
					break;
				case Keys.N:
					SetSelectionEnd();
					e.Handled = true;
					break;
				case Keys.S:
					OnNextSceneClick(sender, null);
					e.Handled = true;
					break;
				case Keys.X:
					DeleteSelection();
					e.Handled = true;
					break;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void SourceTextChanged(object sender, System.EventArgs e)
		{
			this.sourcePath = NameBox.Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void TargetTextChanged(object sender, System.EventArgs e)
		{
			this.OutputPath = PathBox.Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateStatusTick(object sender, System.EventArgs e)
		{
			CutKitStatus cckStatus = CutKitGetStatus();

			// A tick arriving after the timer was switched off does nothing.
			if (!ProgressTimer.Enabled)
				return;

			if (cckStatus == CutKitStatus.CT_PROC)
			{
				// While processing, the bar takes whatever GetSavingProgress reports on each tick.
				SaveProgress.Value = GetSavingProgress();
			}
			else if (cckStatus == CutKitStatus.CT_END)
			{
				// End and error share the same reset: the timer stops so polling ends, the
				// progress UI is hidden and zeroed, and the button label is restored.
				ProgressTimer.Enabled = false;

				SaveProgress.Visible = false;
				StatusLabel.Visible = false;
				SaveButton.Text = StringResources.SaveVideo;

				SaveProgress.Value = 0;
				StatusLabel.Text = "";

				ShowOpenFolderLink(OpenFolderLink, OutputPath, true);

				// The shutdown option is honoured after a successful save and also after a failed
				// one.
				if (GetProvider().GetBool(Defs.PN.ShutDown.ToString()))
					Functions.Shutdown(false, true);
			}
			else if (cckStatus == CutKitStatus.CT_ERROR)
			{
				ProgressTimer.Enabled = false;

				SaveProgress.Visible = false;
				StatusLabel.Visible = false;
				SaveButton.Text = StringResources.SaveVideo;

				SaveProgress.Value = 0;
				StatusLabel.Text = "";

				ShowErrorMessage(StringLookup.Messages.GetString(3880) + GetSavingError());

				if (GetProvider().GetBool(Defs.PN.ShutDown.ToString()))
					Functions.Shutdown(false, true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSelectorMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (IsSeeking)
			{
				// During a drag, every mouse move seeks to the pointer position and marks playback
				// to resume once seeking finishes.
				SeekPlayer(mediaPlayer, GetSeekPosition());
				ResumeAfterSeek = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSelectorMouseLeave(object sender, System.EventArgs e)
		{
			// Leaving the selector ends any seek drag, so later moves no longer seek.
			if (IsSeeking)
				IsSeeking=false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void ReloadPreview(object sender, System.EventArgs e)
		{
			RefreshPlayer(mediaPlayer);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenContainingFolderClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			FileUtils.OpenContainingFolder(this.OutputPath);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowOpenFolderLink(System.Windows.Forms.LinkLabel link, string text, bool enabled)
		{
			// The text argument only gates the update. Visibility is decided from OutputPath: the
			// link is hidden if that file does not exist, otherwise it follows enabled.
			if (text != "")
			{
				if (!File.Exists(this.OutputPath))
				{
					OpenFolderLink.Visible=false;
					return;
				}

				OpenFolderLink.Visible=enabled;
			}
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleFileDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			string [] files = (string[]) e.Data.GetData(DataFormats.FileDrop);
			// Only the first of several dropped files is loaded.
			this.LoadVideo(files[0]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void RunUpdateCheck(object sender, System.EventArgs e)
		{
			updateChecker.checkForUpdate(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFormResized(object sender, System.EventArgs e)
		{
			LayoutControls();
			// The player is refreshed after layout so the preview redraws at the new size.
			RefreshPlayer(mediaPlayer);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LayoutControls()
		{
			SuspendLayout();

			// The two boxes share the width left after two button widths and the gaps. For
			// example, a boxesWidth of 519 gives NameBox 260 and PathBox 259, with the odd pixel
			// going to NameBox.
			int boxesWidth = logoPictureBox.Width - 2 * browseButton.Width - 16 - ControlGap + 4;

			NameBox.Width = boxesWidth / 2 + boxesWidth % 2;
			PathBox.Width = boxesWidth / 2;

			// Positions chain left to right (NameBox, button, PathBox, label), so each must be set
			// after the one it depends on.
			browseButton.Left = NameBox.Left + NameBox.Width + 8 - 1;
			PathBox.Left = browseButton.Left + browseButton.Width + ControlGap - 1;
			targetLabel.Left = PathBox.Left - 2;

			ResumeLayout();
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        private OptionsForm GetOptionsForm()
		{
			// The form is built once and cached. Event subscriptions and localization registration
			// happen only here, so reopening it never adds duplicate handlers.
			if (optionsForm == null)
			{
				optionsForm = new OptionsForm(this);
				optionsForm.Icon = this.Icon;
				optionsForm.CultureChanged += OnCultureChanged;

				optionsForm.CheckUpdatesClicked+=new EventHandler<EventArgs>(OnCheckUpdatesRequested);

				locMgr.Add(optionsForm);
			}
			return optionsForm;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowOptions(object sender, System.EventArgs e)
		{
			// Settings are applied and the culture persisted only when the dialog returns OK.
			if (GetOptionsForm().ShowModal(GetProvider()) == DialogResult.OK)
			{
				ApplySettings();
				RefreshControls();
				locMgr.WriteCurrentCulture();
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCultureChanged(string sNewCulture)
		{
			if (Log.IsTraceEnabled)
				Log.Trace(StringLookup.Messages.GetString(3928) + sNewCulture);

			// The new culture is applied to every form registered with locMgr, then the folder
			// link's visibility is re-evaluated.
			locMgr.ApplyCultureForAll(sNewCulture);

			ShowOpenFolderLink(OpenFolderLink, OutputPath, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        void OnCheckUpdatesRequested(object sender, EventArgs e)
		{
			updateChecker.checkForUpdate(false);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowShortcutsForm(object sender, System.EventArgs e)
		{
			ShortcutsForm form = GetShortcutsForm();

			// Returns without action if there is no form or it is already showing, so it is never
			// shown twice.
			if (form == null || form.Visible)
				return;

			WindowUtils.CenterToParent(form, this);
			form.Show(this);
		}
		
	}
}
