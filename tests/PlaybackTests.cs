/*
 * Plays App.Ten through the main window's buttons, keys and trim bar, and checks the cursor label,
 * the player position and the bar. App.Tick runs the window's timer update by hand, so the label
 * and bar change only after a tick. Positions are in milliseconds: End shows 00:00:10.000, and the
 * bar's maximum maps to 10000.0.
 */
using System.Threading;
using System.Windows.Forms;
using DVDVideoSoft.CDVSMediaPlayer;
using DVDVideoSoft.Controls;
using FreeVideoDub;
using Xunit;

namespace Tests
{
	public class PlaybackTests
	{
		[Fact]
		public void ButtonsKeysAndTrimBarMoveThePlayer()
		{
			App.Run(() =>
			{
				Main main = App.NewMain();
				App.Open(main, App.Ten);
				App.Click(main, "PlayButton_Click");
				Thread.Sleep(600);
				App.Tick(main);
				string playing = App.Text(main, "cursorPositionLabel");
				// The label is fixed-width and zero-padded, so an ordinal string comparison orders
				// times. After 600 ms of play it must be past half a second.
				Assert.True(string.CompareOrdinal(playing, "00:00:00.500") > 0, playing);
				App.Click(main, "PauseButton_Click");
				App.Tick(main);
				string paused = App.Text(main, "cursorPositionLabel");
				Thread.Sleep(300);
				App.Tick(main);
				// While paused, a tick 300 ms later must leave the label unchanged.
				Assert.Equal(paused, App.Text(main, "cursorPositionLabel"));

				double before = App.Position(main);
				App.Click(main, "NextFrameButton_Click");
				// One frame step adds 40 ms, one frame at 25 frames per second, checked to three
				// decimal places.
				Assert.Equal(before + 40, App.Position(main), 3);

				App.Key(main, Keys.End);
				App.Tick(main);
				Assert.Equal("00:00:10.000", App.Text(main, "cursorPositionLabel"));
				App.Key(main, Keys.Home);
				App.Tick(main);
				Assert.Equal("00:00:00.000", App.Text(main, "cursorPositionLabel"));
				App.Key(main, Keys.Alt | Keys.Right);
				double jump = App.Position(main);
				App.Key(main, Keys.Home);
				App.Key(main, Keys.PageDown);
				// Alt+Right from 0 must move forward, and PageDown from 0 must move further than
				// that jump.
				Assert.True(App.Position(main) > jump && jump > 0);

				// A drag to a quarter of the bar seeks there.
				RangeSelector bar = App.Get<RangeSelector>(main, "TrimSelector");
				// A quarter of the bar and a quarter of its width are the same point. A quarter of
				// 10000 ms is 2500, hence the 2450 to 2550 range after release.
				bar.Position = bar.Maximum / 4;
				MouseEventArgs mouse = new MouseEventArgs(MouseButtons.Left, 1, bar.Width / 4, 5, 0);
				App.Call(main, "OnSelectorMouseDown", bar, mouse);
				// A tick during the drag, long after the frame step, leaves the bar alone.
				App.Tick(main);
				App.Call(main, "OnSelectorMouseMove", bar, mouse);
				App.Call(main, "OnSelectorMouseUp", bar, mouse);
				Assert.InRange(App.Position(main), 2450, 2550);
				main.Close();
			});
		}

		[Fact]
		public void PlayerTimeAndBarUnitsMeetAtTheEnds()
		{
			App.Run(() =>
			{
				Main main = App.NewMain();
				RangeSelector bar = App.Get<RangeSelector>(main, "TrimSelector");
				// No video: the bar stays at 0.
				Assert.Equal(0, App.Call(main, "GetMediaPosition"));
				App.Open(main, App.Ten);
				Assert.Equal(0, App.Call(main, "GetMediaPosition"));
				App.Key(main, Keys.End);
				// End must put the bar exactly at its maximum. Bar 0 and bar maximum must map to 0
				// and 10000 ms, so both ends agree.
				Assert.Equal(bar.Maximum, App.Call(main, "GetMediaPosition"));
				bar.Position = 0;
				Assert.Equal(0.0, App.Call(main, "GetSeekPosition"));
				bar.Position = bar.Maximum;
				Assert.Equal(10000.0, App.Call(main, "GetSeekPosition"));
				main.Close();
			});
		}

		[Fact]
		public void TimerAndSpaceFollowPausedAndPlaying()
		{
			App.Run(() =>
			{
				Main main = App.NewMain();
				App.Open(main, App.Ten);
				XDVSMediaPlayer player = App.Get<XDVSMediaPlayer>(main, "mediaPlayer");
				RangeSelector bar = App.Get<RangeSelector>(main, "TrimSelector");
				// Paused: a seek outside the program leaves the bar where it was.
				player.Seek(5000);
				App.Tick(main);
				// A seek made directly on the paused player is not followed by the tick, so the
				// bar stays at 0.
				Assert.Equal(0, bar.Position);
				// Space plays: the tick moves the bar.
				App.Key(main, Keys.Space);
				Assert.False(player.IsPaused);
				App.Tick(main);
				// Playback starts from the 5000 ms seek, so after one tick the bar is at least at
				// half of its maximum.
				Assert.True(bar.Position >= bar.Maximum / 2);
				// Space again pauses.
				App.Key(main, Keys.Space);
				Assert.True(player.IsPaused);
				// Shift+Space while paused plays the selection.
				App.Key(main, Keys.Shift | Keys.Space);
				Assert.False(player.IsPaused);
				// Shift+Space while paused must start playback and set stopAtSelectionEnd.
				Assert.True(App.Get<bool>(main, "stopAtSelectionEnd"));
				main.Close();
			});
		}
	}
}
