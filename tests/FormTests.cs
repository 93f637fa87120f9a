/*
 * Drives the main window through the App helpers, which call its private handlers by name, answer
 * the modal dialogs they raise and read controls by name, then checks settings, the output path
 * box, dialog texts and layout. Options opens the options dialog, edits its controls with the
 * names OptionsForm gives them, and presses OK or Cancel. Each test makes and closes its own Main
 * inside App.Run. The restart, first-start and bounds tests expect the settings and the
 * codec-warning flag to outlive one Main, since a second Main reads back what the first one left.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DVDVideoSoft.AppFx;
using DVDVideoSoft.CDVSMediaPlayer.mmcoreWrapper;
using DVDVideoSoft.Resources;
using FreeVideoDub;
using Xunit;

namespace Tests
{
	public class FormTests
	{
		/// <summary>
		/// The change runs while the dialog is modal and before the button press. With Cancel,
		/// OptionsForm.ShowModal writes nothing to the provider.
		/// </summary>
		static void Options(Main main, Action<Form> change, DialogResult answer)
		{
			App.Answer(() => App.Click(main, "ShowOptions"), dialog => { change(dialog); App.Press(answer)(dialog); });
		}

		static SettingsProvider Settings(Main main)
		{
			return main.GetProvider();
		}

		[Fact]
		public void OptionsSetWhereTheOutputGoesAndSurviveARestart()
		{
			string folder = Path.Combine(App.Dir, "chosen");
			App.Run(() =>
			{
				Main main = App.NewMain();
				Options(main, dialog =>
				{
					((CheckBox)dialog.Controls["outputSameAsInputBox"]).Checked = true;
					dialog.Controls["outputFolderBox"].Text = folder;
					((ComboBox)dialog.Controls["languageBox"]).SelectedItem = "de-DE";
				}, DialogResult.OK);
				// ShowModal itself writes only the folder and the two check boxes. The test
				// expects the culture to reach the settings through the CultureChanged event
				// instead, which fires because filling is false once the dialog is shown.
				Assert.Equal("de-DE", Settings(main).Get("Culture", ""));
				App.Open(main, App.Ten);
				// With output same as input, the file goes to App.Dir beside the input, even
				// though the folder box was set as well.
				Assert.Equal(Path.Combine(App.Dir, "ten946.mp4"), App.Text(main, "PathBox"));

				Options(main, dialog =>
				{
					((CheckBox)dialog.Controls["outputSameAsInputBox"]).Checked = false;
					dialog.Controls["outputFolderBox"].Text = folder;
				}, DialogResult.OK);
				// Turning the option off moves the output to the chosen folder, and the path box
				// updates without the video being reopened.
				Assert.Equal(Path.Combine(folder, "ten946.mp4"), App.Text(main, "PathBox"));
				main.Close();

				// A fresh Main reads the same settings, so the chosen folder survives the restart.
				main = App.NewMain();
				App.Open(main, App.Ten);
				Assert.Equal(Path.Combine(folder, "ten946.mp4"), App.Text(main, "PathBox"));
				main.Close();
			});
		}

		[Fact]
		public void CancelledOptionsChangeNothing()
		{
			App.Run(() =>
			{
				Main main = App.NewMain();
				App.Open(main, App.Ten);
				string path = App.Text(main, "PathBox");
				// The test flips whatever value is stored now, so it holds for either starting
				// state.
				bool same = Settings(main).GetBool("OutputSameAsInput");
				Options(main, dialog => ((CheckBox)dialog.Controls["outputSameAsInputBox"]).Checked = !same, DialogResult.Cancel);
				Assert.Equal(same, Settings(main).GetBool("OutputSameAsInput"));
				Assert.Equal(path, App.Text(main, "PathBox"));
				main.Close();
			});
		}

		[Fact]
		public void UpdateCheckSaysNoServiceIsReachable()
		{
			App.Run(() =>
			{
				Main main = App.NewMain();
				Assert.Contains("No update service", App.Answer(() => App.Click(main, "RunUpdateCheck"), App.Press(DialogResult.OK)));
				main.Close();
			});
		}

		[Fact]
		public void ShortcutsWindowOpensOnceAndHelpIsLogged()
		{
			App.Run(() =>
			{
				Main main = App.NewMain();
				App.Click(main, "ShowShortcutsForm");
				App.Click(main, "ShowShortcutsForm");
				// Two clicks must leave a single visible shortcuts window, owned by the main
				// window.
				Assert.Single(Application.OpenForms.OfType<ShortcutsForm>(), f => f.Visible);
				Assert.Same(main, Application.OpenForms.OfType<ShortcutsForm>().First().Owner);

				// The help page is only logged to standard error. Standard error is restored
				// before the assertion, so a failing check does not leave it redirected.
				TextWriter error = Console.Error;
				StringWriter log = new StringWriter();
				Console.SetError(log);
				App.Call(main, "MainFormHelpRequested", main, new HelpEventArgs(Point.Empty));
				Console.SetError(error);
				Assert.Contains("Help page: freevideodub", log.ToString());
				main.Close();
			});
		}

		[Fact]
		public void CodecWarningShowsOnTheFirstStartOnly()
		{
			App.Run(() =>
			{
				// The test clears the seen flag and uses new Main with Show rather than
				// App.NewMain, so the warning raised while the form loads can be answered.
				// DoEvents lets that load run.
				App.SetCodecWarningSeen(false);
				Main main = new Main();
				Assert.Equal(StringResources.VideoDubNotSupportSomeCodecs, App.Answer(() => { main.Show(); Application.DoEvents(); }, App.Press(DialogResult.OK)));
				main.Close();
				main = new Main();
				// The second start must raise no dialog at all, which shows the flag was stored by
				// the first.
				Assert.Null(App.Answer(() => { main.Show(); Application.DoEvents(); }, App.Press(DialogResult.OK)));
				main.Close();
			});
		}

		[Fact]
		public void ClosingKeepsTheBoundsAndAsksOnlyWhileSaving()
		{
			App.Run(() =>
			{
				Main main = App.NewMain();
				main.Bounds = new Rectangle(50, 60, 700, 560);
				// With no save running, closing must ask nothing. The bounds set just before must
				// come back in the next Main.
				Assert.Null(App.Answer(main.Close, App.Press(DialogResult.No)));
				Assert.True(main.IsDisposed);
				main = App.NewMain();
				Assert.Equal(new Rectangle(50, 60, 700, 560), main.Bounds);

				// A 180-second clip keeps the save running while the window is closed.
				App.Open(main, App.Video("long.mp4", "-f lavfi -i testsrc=d=180:s=320x240:r=25"));
				App.Get<TextBox>(main, "PathBox").Text = Path.Combine(App.Dir, "closing.mp4");
				App.Click(main, "OnSaveClick");
				// Answering No keeps the window open and the cut kit still processing. Yes closes
				// it and returns the status to CT_NONE.
				Assert.Equal(StringResources.CloseQuestion, App.Answer(main.Close, App.Press(DialogResult.No)));
				Assert.False(main.IsDisposed);
				Assert.Equal(CutKitStatus.CT_PROC, mmcoreWrapper.GetStatus());
				App.Answer(main.Close, App.Press(DialogResult.Yes));
				Assert.True(main.IsDisposed);
				Assert.Equal(CutKitStatus.CT_NONE, mmcoreWrapper.GetStatus());
			});
		}

		[Fact]
		public void WiderWindowWidensTheNameAndPathBoxes()
		{
			App.Run(() =>
			{
				Main main = App.NewMain();
				// A fixed client size gives a known starting layout.
				main.ClientSize = new Size(640, 500);
				TextBox name = App.Get<TextBox>(main, "NameBox");
				TextBox path = App.Get<TextBox>(main, "PathBox");
				int nameWidth = name.Width, pathWidth = path.Width;
				main.Width += 101;
				// The 101 extra pixels are split between the two boxes, 51 to the name box and 50
				// to the path box, and the browse button stays 7 pixels right of the name box.
				Assert.Equal(nameWidth + 51, name.Width);
				Assert.Equal(pathWidth + 50, path.Width);
				Assert.Equal(name.Right + 7, App.Get<Button>(main, "browseButton").Left);
				main.Close();
			});
		}
	}
}
