/*
 * Tests scene search and saving through the main window. The scene clips are joined solid-colour
 * segments made with ffmpeg's lavfi sources, so cuts fall at known times. The save tests set the
 * output path, start with OnSaveClick, run the progress handler in Finish, and check the button
 * text, mmcoreWrapper's cut kit status and the output length from App.ProbeSeconds.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DVDVideoSoft.CDVSMediaPlayer;
using DVDVideoSoft.CDVSMediaPlayer.mmcoreWrapper;
using DVDVideoSoft.Resources;
using FreeVideoDub;
using Xunit;

namespace Tests
{
	public class SceneAndSaveTests
	{
		[Fact]
		public void NextAndPreviousSceneFindTheCuts()
		{
			App.Run(() =>
			{
				Main main = App.NewMain();
				// Three 2-second colours give cuts at 2000 and 4000 ms, checked within 50 ms.
				App.Open(main, App.Video("colours.mp4", "-f lavfi -i color=red:d=2:s=160x120 -f lavfi -i color=white:d=2:s=160x120 -f lavfi -i color=blue:d=2:s=160x120 -filter_complex concat=n=3"));
				App.Click(main, "MediumSensitivityMenuItem_Click");
				App.Click(main, "OnNextSceneClick");
				Assert.InRange(App.Position(main), 1950, 2050);
				// S must find the next scene and A the previous one, so the test goes from 2000 to
				// 4000 and back to 2000.
				App.Key(main, Keys.S);
				Assert.InRange(App.Position(main), 3950, 4050);
				App.Key(main, Keys.A);
				Assert.InRange(App.Position(main), 1950, 2050);
				main.Close();
			});
		}

		[Fact]
		public void OnlyHighSensitivityFindsAFaintChange()
		{
			App.Run(() =>
			{
				Main main = App.NewMain();
				// Two 3-second greys that differ by 12 levels per channel leave one faint cut at
				// 3000 ms.
				App.Open(main, App.Video("faint.mp4", "-f lavfi -i color=0x808080:d=3:s=160x120 -f lavfi -i color=0x8C8C8C:d=3:s=160x120 -filter_complex concat=n=2"));
				App.Click(main, "LowSensitivityMenuItem_Click");
				App.Key(main, Keys.S);
				// Low sensitivity misses the cut, so the position stays at 0.
				Assert.Equal(0, App.Position(main));
				App.Click(main, "HighSensitivityMenuItem_Click");
				App.Key(main, Keys.S);
				Assert.InRange(App.Position(main), 2950, 3050);
				main.Close();
			});
		}

		// Starts a save to output; returns the answer to a dialog the save asks (null: none).
		static string Save(Main main, string output, DialogResult answer)
		{
			TextBox pathBox = App.Get<TextBox>(main, "PathBox");
			pathBox.Text = output;
			// The path box's change handler is run explicitly after the text is set and before the
			// save starts.
			App.Click(main, "TargetTextChanged");
			return App.Answer(() => App.Click(main, "OnSaveClick"), App.Press(answer));
		}

		// Runs the progress timer's handler until the save ends; returns the highest progress and
		// the message shown at the end.
		static int Finish(Main main, out string message)
		{
			int most = 0;
			message = null;
			// The loop runs at most 300 rounds of 50 ms, about 15 seconds, and stops as soon as
			// IsSaving turns false.
			for (int i = 0; i < 300 && (bool)App.Call(main, "IsSaving"); i++)
			{
				Thread.Sleep(50);
				// The ?? keeps the last dialog text, so a later tick with no dialog does not erase
				// an end message.
				message = App.Answer(() => App.Click(main, "UpdateStatusTick"), App.Press(DialogResult.OK)) ?? message;
				most = Math.Max(most, App.Get<ProgressBar>(main, "SaveProgress").Value);
			}
			return most;
		}

		[Fact]
		public void SaveWritesTheCutVideo()
		{
			App.Run(() =>
			{
				Main main = App.NewMain();
				// Large enough for the save to take a few progress ticks.
				App.Open(main, App.Video("ten-720p.mp4", "-f lavfi -i testsrc=d=10:s=1280x720:r=25 -f lavfi -i sine=d=10"));
				// Deleting 2000 to 5000 ms removes 3 seconds from 10, so the output should last
				// about 7, checked from 6.8 to 7.2.
				App.Get<XDVSMediaPlayer>(main, "mediaPlayer").Delete(2000, 5000);
				string output = Path.Combine(App.Dir, "cut.mp4");
				File.Delete(output);
				// The output was deleted first, so no overwrite question is expected.
				Assert.Null(Save(main, output, DialogResult.OK));
				Assert.Equal(StringResources.StopSaving, App.Text(main, "SaveButton"));
				string message;
				// The progress bar must rise above 0 on some tick, and the save must end with no
				// message.
				Assert.True(Finish(main, out message) > 0);
				Assert.Null(message);
				Assert.Equal(StringResources.SaveVideo, App.Text(main, "SaveButton"));
				Assert.True(App.Get<LinkLabel>(main, "OpenFolderLink").Visible);
				Assert.InRange(App.ProbeSeconds(output), 6.8, 7.2);
				main.Close();
			});
		}

		[Fact]
		public void SaveOntoAnExistingFileAsksAndOnNoTakesAnIndexedName()
		{
			App.Run(() =>
			{
				Main main = App.NewMain();
				App.Open(main, App.Ten);
				string output = Path.Combine(App.Dir, "taken.mp4");
				File.WriteAllText(output, "taken");
				// Removing taken(1).mp4 makes index 1 the first free name, as
				// FileUtils.AppendIndexToFileName picks it.
				File.Delete(Path.Combine(App.Dir, "taken(1).mp4"));
				Assert.Equal(string.Format(StringResources.OverWriteIfExistsQuestion, output), Save(main, output, DialogResult.No));
				Assert.Equal(Path.Combine(App.Dir, "taken(1).mp4"), App.Text(main, "PathBox"));
				string message;
				Finish(main, out message);
				// Answering No must leave the existing file untouched. The indexed file gets the
				// whole uncut 10 seconds.
				Assert.Equal("taken", File.ReadAllText(output));
				Assert.InRange(App.ProbeSeconds(Path.Combine(App.Dir, "taken(1).mp4")), 9.8, 10.2);
				main.Close();
			});
		}

		[Fact]
		public void SaveIntoAFolderThatCannotBeMadeShowsTheError()
		{
			App.Run(() =>
			{
				Main main = App.NewMain();
				App.Open(main, App.Ten);
				string file = Path.Combine(App.Dir, "plain-file");
				File.WriteAllText(file, "");
				// A plain file stands where a folder is needed, so the sub folder under it cannot
				// be made.
				Save(main, Path.Combine(file, "sub", "out.mp4"), DialogResult.OK);
				string message;
				Finish(main, out message);
				// The hidden text 3880 and ffmpeg's exit code.
				Assert.StartsWith("3880", message);
				// After the error, the status stays CT_ERROR and the button goes back to Save
				// video.
				Assert.Equal(CutKitStatus.CT_ERROR, mmcoreWrapper.GetStatus());
				Assert.Equal(StringResources.SaveVideo, App.Text(main, "SaveButton"));
				main.Close();
			});
		}

		[Fact]
		public void SecondClickStopsTheSave()
		{
			App.Run(() =>
			{
				Main main = App.NewMain();
				App.Open(main, App.Ten);
				// Yes answers an overwrite question if stopped.mp4 is left from an earlier run.
				Save(main, Path.Combine(App.Dir, "stopped.mp4"), DialogResult.Yes);
				Assert.True((bool)App.Call(main, "IsSaving"));
				App.Click(main, "OnSaveClick");
				// The second click must stop the save at once, with no wait: IsSaving is false and
				// the status is CT_NONE straight after.
				Assert.False((bool)App.Call(main, "IsSaving"));
				Assert.Equal(CutKitStatus.CT_NONE, mmcoreWrapper.GetStatus());
				Assert.Equal(StringResources.SaveVideo, App.Text(main, "SaveButton"));
				main.Close();
			});
		}
	}
}
