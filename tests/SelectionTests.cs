/*
 * Drives selection, delete, undo, redo and play-selection through Main's key and click handlers on
 * the ten-second test video. The checks read the duration labels, formatted like 00:00:07.000, and
 * the player's kept source ranges, in milliseconds.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DVDVideoSoft.CDVSMediaPlayer;
using FreeVideoDub;
using Xunit;

namespace Tests
{
	public class SelectionTests
	{
		// Selects from..to (ms) with the selection keys M and N.
		static void Select(Main main, double from, double to)
		{
			XDVSMediaPlayer player = App.Get<XDVSMediaPlayer>(main, "mediaPlayer");
			player.Seek(from);
			// M marks the selection start and N its end, each at the player's position at that
			// moment.
			App.Key(main, Keys.M);
			player.Seek(to);
			App.Key(main, Keys.N);
			App.Tick(main);
		}

		static string Total(Main main)
		{
			App.Tick(main);
			return App.Text(main, "totalDurationLabel");
		}

		static string Kept(Main main)
		{
			IList<TimeLine> kept = App.Get<XDVSMediaPlayer>(main, "mediaPlayer").GetTimeLine();
			// Prints ranges as start-end pairs, e.g. 0-2000 5000-10000 after cutting 2 s to 5 s.
			return string.Join(" ", kept.Select(r => r.Start + "-" + r.End));
		}

		[Fact]
		public void SelectDeleteUndoRedoAndPlaySelection()
		{
			App.Run(() =>
			{
				Main main = App.NewMain();
				App.Open(main, App.Ten);
				// A delete with no selection changes nothing.
				App.Click(main, "OnDeleteClick");
				Assert.Equal("00:00:10.000", Total(main));

				Select(main, 2000, 5000);
				Assert.Equal("00:00:02.000", App.Text(main, "startSelectionLabel"));
				Assert.Equal("00:00:05.000", App.Text(main, "endSelectionLabel"));
				Assert.Equal("00:00:03.000", App.Text(main, "selectionDurationLabel"));
				App.Click(main, "OnDeleteClick");
				// 10000 - (5000 - 2000) = 7000 ms are left.
				Assert.Equal("00:00:07.000", Total(main));
				Select(main, 1000, 2000);
				App.Key(main, Keys.Delete);
				// Cutting 1 s to 2 s of that edited timeline leaves 6000 ms.
				Assert.Equal("00:00:06.000", Total(main));
				App.Click(main, "OnUndoClick");
				Assert.Equal("00:00:07.000", Total(main));
				App.Click(main, "OnRedoClick");
				Assert.Equal("00:00:06.000", Total(main));

				// A start set past the end brings the end to it.
				Select(main, 3000, 4000);
				App.Get<XDVSMediaPlayer>(main, "mediaPlayer").Seek(4500);
				App.Key(main, Keys.M);
				// The selection was 3000 to 4000; a start at 4500 moves the end to 4500 as well,
				// so the length is zero.
				Assert.Equal("00:00:00.000", App.Text(main, "selectionDurationLabel"));

				// Play selection stops past its end.
				Select(main, 1000, 1500);
				App.Click(main, "PlaySelectionButton_Click");
				// After 700 ms of playing a 500 ms selection, the tick must find the player paused
				// between 1500 ms and 1800 ms.
				Thread.Sleep(700);
				App.Tick(main);
				XDVSMediaPlayer player = App.Get<XDVSMediaPlayer>(main, "mediaPlayer");
				Assert.True(player.IsPaused);
				Assert.InRange(player.Position, 1500, 1800);
				main.Close();
			});
		}

		[Fact]
		public void TimelineKeepsTheRightSourceRanges()
		{
			App.Run(() =>
			{
				Main main = App.NewMain();
				App.Open(main, App.Ten);
				Select(main, 2000, 5000);
				App.Key(main, Keys.X);
				// 1 s - 3 s of the cut timeline crosses the earlier cut.
				Select(main, 1000, 3000);
				App.Key(main, Keys.Delete);
				// Edited 1000 to 3000 covers source 1000 to 2000 and 5000 to 6000, on both sides
				// of the first cut.
				Assert.Equal("0-1000 6000-10000", Kept(main));
				App.Click(main, "OnUndoClick");
				Assert.Equal("0-2000 5000-10000", Kept(main));
				// A new delete after an undo drops the redo step.
				Select(main, 0, 1000);
				App.Key(main, Keys.Delete);
				App.Click(main, "OnRedoClick");
				// The new delete emptied the redo list, so redo changes nothing: this is source
				// 0-2000 5000-10000 with edited 0 to 1000 cut.
				Assert.Equal("1000-2000 5000-10000", Kept(main));
				main.Close();
			});
		}
	}
}
