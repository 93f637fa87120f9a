using DVDVideoSoft.AppFx;
using DVDVideoSoft.Resources;
using DVDVideoSoft.Presets;
using DVDVideoSoft.Utils;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DVDVideoSoft.Controls;
using DVDVideoSoft.DialogForms;
using DVDVideoSoft.AppFxApi;

namespace FreeVideoDub
{
    public partial class Main : DvsMain
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ConfirmOverwrite()
        {
            // Answering Yes keeps OutputPath and the existing file is written over. Any other
            // answer switches to a name with an index appended.
            if (FileExists(OutputPath))
            {
                if (ShowMessageBox(FormatText(StringResources.OverWriteIfExistsQuestion, OutputPath), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    OutputPath = FileUtils.AppendIndexToFileName(OutputPath);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void SaveConfig()
        {
            Log.Info(StringLookup.Messages.GetString(1570));
            SettingsManager sm = SettingsManager.GetInstance(GetProvider());
            sm.SetProperty(SettingsManager.PN.MainWindowLeftPos.ToString(), GetControlLeft(this));
            sm.SetProperty(SettingsManager.PN.MainWindowTopPos.ToString(), GetControlTop(this));
            sm.SetProperty(SettingsManager.PN.MainWindowWidth.ToString(), GetControlWidth(this));
            sm.SetProperty(SettingsManager.PN.MainWindowHeight.ToString(), GetControlHeight(this));
            sm.SetProperty(SettingsManager.PN.NeedSaveToAVI.ToString(), needSaveToAvi);
            sm.SetProperty(Defs.PN.InputFolder.ToString(), GetInputFolder());
            // All values are set first and then written in one Save call.
            sm.Save();

            Log.Info(StringLookup.Messages.GetString(1616));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void GoToBeginButton_Click(object sender, EventArgs e)
        {
            Log.Info(StringLookup.Messages.GetString(1662));
            GoToStart();
            Log.Info(StringLookup.Messages.GetString(1704));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void GoToEndButton_Click(object sender, EventArgs e)
        {
            Log.Info(StringLookup.Messages.GetString(1746));
            GoToEnd();
            Log.Info(StringLookup.Messages.GetString(1786));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void PreviousFrameButton_Click(object sender, EventArgs e)
        {
            Log.Info(StringLookup.Messages.GetString(1826));
            // The timer skips a paused player unless frameStepped is set, so the position is copied
            // here at once and the flag has the next tick copy it once more.
            PlayerPreviousFrame(mediaPlayer);
            TrimSelector.Position = GetMediaPosition();
            frameStepped = true;
            Log.Info(StringLookup.Messages.GetString(1866));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void NextFrameButton_Click(object sender, EventArgs e)
        {
            Log.Info(StringLookup.Messages.GetString(1906));
            // Same as the previous-frame step: sync now and set frameStepped so a paused player
            // still moves TrimSelector.
            PlayerNextFrame(mediaPlayer);
            TrimSelector.Position = GetMediaPosition();
            frameStepped = true;
            Log.Info(StringLookup.Messages.GetString(1946));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StartPlayback()
        {
            Log.Info(StringLookup.Messages.GetString(1986));
            Log.Info(StringLookup.Messages.GetString(2022));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void PreparePlayback()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ReleasePlayback()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StopPlayback()
        {
            Log.Info(StringLookup.Messages.GetString(2058));
            Log.Info(StringLookup.Messages.GetString(2092));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void PlayButton_Click(object sender, EventArgs e)
        {
            Log.Info(StringLookup.Messages.GetString(2126));
            StartPlayerPlayback(mediaPlayer);
            Log.Info(StringLookup.Messages.GetString(2166));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void PauseButton_Click(object sender, EventArgs e)
        {
            Log.Info(StringLookup.Messages.GetString(2206));
            PausePlayer(mediaPlayer);
            Log.Info(StringLookup.Messages.GetString(2248));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void PlayerTimer_Tick(object sender, EventArgs e)
        {
            SetControlText(cursorPositionLabel, FormatTime(GetPlayerPosition(mediaPlayer)));
            SetControlText(totalDurationLabel, FormatTime(GetPlayerDuration(mediaPlayer)));

            // TrimSelector follows playback only while the player runs and IsSeeking is clear. A
            // paused player moves it only through frameStepped below.
            if (!IsSeeking && !IsPlayerPaused(mediaPlayer))
            {
                TrimSelector.Position = GetMediaPosition();
            }

            // A frame step sets frameStepped; the next tick copies the media position, even while
            // paused, then clears the flag so later ticks leave a drag alone.
            if (frameStepped)
            {
                TrimSelector.Position = GetMediaPosition();
                frameStepped = false;
            }

            // This is a one-shot request. It takes the current player position as the range end,
            // refreshes labels and selection, then clears the flag so later ticks keep that end.
            if (takeSelectionEnd)
            {
                selectionEnd = (ulong)GetPlayerPosition(mediaPlayer);
                UpdateRangeLabels();
                UpdateSelection();
                takeSelectionEnd = false;
            }

            // The flag is cleared before pausing, so this stop happens once per request. It is
            // checked only on ticks, so the pause lands on the first tick past selectionEnd and can
            // overrun it by up to one timer interval.
            if (!IsPlayerPaused(mediaPlayer) && stopAtSelectionEnd && GetPlayerPosition(mediaPlayer) > selectionEnd)
            {
                stopAtSelectionEnd = false;
                PausePlayer(mediaPlayer);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdateRangeLabels()
        {
            TrimSelector.RangeFrom = ToRangeValue(selectionStart);
            TrimSelector.RangeTo = ToRangeValue(selectionEnd);
            SetControlText(startSelectionLabel, FormatTime(selectionStart));
            SetControlText(endSelectionLabel, FormatTime(selectionEnd));
            // The length is end minus start, e.g. 12000 - 5000 gives 7000. selectionEnd is unsigned,
            // so the start must not exceed the end or the difference wraps to a huge value.
            SetControlText(selectionDurationLabel, FormatTime(selectionEnd - selectionStart));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void TrimLeftButton_Click(object sender, EventArgs e)
        {
            Log.Info(StringLookup.Messages.GetString(2290));
            SetSelectionStart();
            Log.Info(StringLookup.Messages.GetString(2336));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void TrimRightButton_Click(object sender, EventArgs e)
        {
            Log.Info(StringLookup.Messages.GetString(2382));
            SetSelectionEnd();
            Log.Info(StringLookup.Messages.GetString(2430));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdateSelectionButton_Click(object sender, EventArgs e)
        {
            Log.Info(StringLookup.Messages.GetString(2478));
            UpdateSelection();
            Log.Info(StringLookup.Messages.GetString(2526));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void PlaySelectionButton_Click(object sender, EventArgs e)
        {
            Log.Info(StringLookup.Messages.GetString(2574));
            PlaySelection();
            Log.Info(StringLookup.Messages.GetString(2626));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void GoToStartSelectionButton_Click(object sender, EventArgs e)
        {
            Log.Info(StringLookup.Messages.GetString(2678));
            GoToSelectionStart();
            Log.Info(StringLookup.Messages.GetString(2736));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void GoToEndSelectionButton_Click(object sender, EventArgs e)
        {
            Log.Info(StringLookup.Messages.GetString(2794));
            GoToSelectionEnd();
            Log.Info(StringLookup.Messages.GetString(2850));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void SensitivityButton_Click(object sender, EventArgs e)
        {
            // An x of 0 and the control's own height put the menu under sensitivityButton's left edge,
            // e.g. a 24-pixel-tall control gives (0, 24).
            ShowDropDownAt(sensitivityContextMenu, sensitivityButton, 0, ReadControlHeight(sensitivityButton));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void LowSensitivityMenuItem_Click(object sender, EventArgs e)
        {
            Log.Info(StringLookup.Messages.GetString(2906));
            // This only records the mode and nothing is refreshed here. It takes effect wherever
            // sensitivityLevel is next read.
            sensitivityLevel = SensitivityLevel.Low;
            Log.Info(StringLookup.Messages.GetString(2966));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void MediumSensitivityMenuItem_Click(object sender, EventArgs e)
        {
            Log.Info(StringLookup.Messages.GetString(3026));
            sensitivityLevel = SensitivityLevel.Medium;
            Log.Info(StringLookup.Messages.GetString(3092));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void HighSensitivityMenuItem_Click(object sender, EventArgs e)
        {
            Log.Info(StringLookup.Messages.GetString(3158));
            sensitivityLevel = SensitivityLevel.High;
            Log.Info(StringLookup.Messages.GetString(3220));
        }
    }
}
