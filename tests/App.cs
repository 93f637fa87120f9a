/*
 * Runs every test body one at a time on a single background STA thread that drains a work queue,
 * so the program's form and all Windows Forms calls stay on one thread. Tests reach the form's
 * private handlers and fields by reflection, open a file by faking a file drop, and answer modal
 * dialogs with a timer that fires inside the dialog's own message loop. Test videos and durations
 * come from ffmpeg and ffprobe run as child processes, and a nonzero exit from either fails the
 * calling test. Videos and settings live under a temp folder named after the process id.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DVDVideoSoft.Utils;
using FreeVideoDub;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	// Runs the program's form on one UI thread, calls its private handlers, answers its dialogs
	// and makes the test videos with ffmpeg.
	static class App
	{
		public static readonly string Dir = Path.Combine(Path.GetTempPath(), "fvd-tests-" + Process.GetCurrentProcess().Id);
		/// <summary>
		/// Filled by Run and drained in order by the UI thread, which never ends its loop;
		/// IsBackground lets the test process exit while that thread waits.
		/// </summary>
		static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

		static App()
		{
			Directory.CreateDirectory(Dir);
			// Settings go to a folder of this run.
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Dir, "config"));
			Thread ui = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); });
			ui.IsBackground = true;
			// Windows Forms needs an STA thread for its OLE-based parts such as drag-and-drop data
			// and modal dialogs.
			ui.SetApartmentState(ApartmentState.STA);
			ui.Start();
		}

		/// <summary>
		/// Blocks the test thread until body has run on the UI thread; a failure there is rethrown
		/// here, wrapped, so the test fails on its own thread.
		/// </summary>
		public static void Run(Action body)
		{
			Exception error = null;
			using (ManualResetEventSlim done = new ManualResetEventSlim())
			{
				work.Add(() =>
				{
					// error is written on the UI thread and read only after done.Wait returns, so
					// the read sees the write.
					try { body(); } catch (Exception e) { error = e; }
					// A failed test leaves no window behind for the next one.
					foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
						form.Dispose();
					done.Set();
				});
				done.Wait();
			}
			if (error != null)
				throw new Exception(error.Message, error);
		}

		// A video made by ffmpeg from lavfi sources, once per run.
		public static string Video(string name, string args)
		{
			string path = Path.Combine(Dir, name);
			// A video is encoded only when its file is missing, so each name is made once per run
			// and reused by later tests.
			if (!File.Exists(path))
				Tool("ffmpeg", "-v error -y " + args + " -pix_fmt yuv420p '" + path + "'");
			return path;
		}

		/// <summary>
		/// Ten seconds of 25 fps pattern with a sine tone, so the edited timeline starts at 10000
		/// ms and a frame lasts 1000 / 25 = 40 ms.
		/// </summary>
		public static string Ten { get { return Video("ten.mp4", "-f lavfi -i testsrc=d=10:s=160x120:r=25 -f lavfi -i sine=d=10"); } }

		public static string Tool(string name, string args)
		{
			ProcessStartInfo info = new ProcessStartInfo(name, args) { UseShellExecute = false, RedirectStandardOutput = true };
			using (Process p = Process.Start(info))
			{
				// Standard output is read to the end before WaitForExit, so a child that fills the
				// pipe cannot stall waiting for a reader.
				string output = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				Assert.Equal(0, p.ExitCode);
				return output;
			}
		}

		public static double ProbeSeconds(string path)
		{
			// With csv=p=0 ffprobe prints only the number and a newline; double.Parse accepts the
			// trailing whitespace.
			return double.Parse(Tool("ffprobe", "-v error -show_entries format=duration -of csv=p=0 '" + path + "'"), System.Globalization.CultureInfo.InvariantCulture);
		}

		// A shown Main as Launcher makes it, with the codec warning already seen.
		public static Main NewMain()
		{
			SetCodecWarningSeen(true);
			Main main = new Main();
			main.Show();
			// Lets the shown form handle its pending messages before the test calls into it.
			Application.DoEvents();
			return main;
		}

		public static void SetCodecWarningSeen(bool seen)
		{
			Regedit.WriteValue(false, Programs.GetRegKey("FreeVideoDub"), "CodecWarningShown", seen ? 1 : 0);
		}

		public static object Call(Main main, string method, params object[] args)
		{
			try
			{
				// A misspelt name makes GetMethod return null, and an overloaded one makes it
				// throw AmbiguousMatchException.
				return typeof(Main).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Invoke(main, args);
			}
			catch (TargetInvocationException e)
			{
				// Unwrapping gives callers the handler's own exception type instead of the
				// reflection wrapper.
				throw e.InnerException;
			}
		}

		public static void Click(Main main, string handler)
		{
			Call(main, handler, main, EventArgs.Empty);
		}

		public static void Key(Main main, Keys keys)
		{
			Call(main, "HandleKeyShortcuts", main, new KeyEventArgs(keys));
		}

		public static void Tick(Main main)
		{
			Click(main, "PlayerTimer_Tick");
		}

		public static T Get<T>(Main main, string field)
		{
			return (T)typeof(Main).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
		}

		public static double Position(Main main)
		{
			return Get<DVDVideoSoft.CDVSMediaPlayer.XDVSMediaPlayer>(main, "mediaPlayer").Position;
		}

		public static string Text(Main main, string control)
		{
			return Get<Control>(main, control).Text;
		}

		public static void Open(Main main, string path)
		{
			DataObject data = new DataObject(DataFormats.FileDrop, new[] { path });
			// A one-file drop; the zeros are the key state and the drop point.
			Call(main, "HandleFileDrop", main, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
		}

		// Runs the action; a dialog it opens is handed to answer, which closes it. Returns the
		// dialog's text (a message box's message), or null when no dialog opened.
		public static string Answer(Action action, Action<Form> answer)
		{
			string text = null;
			int openForms = Application.OpenForms.Count;
			// The timer must be running before action, because a modal dialog blocks inside action
			// and only its own message loop delivers the ticks.
			using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
			{
				timer.Tick += (s, e) =>
				{
					// The last modal form open is taken as the dialog action opened.
					Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
					if (dialog == null)
						return;
					timer.Stop();
					// msgbox_text is a private field of the runtime's message box form; any other
					// dialog gives its caption instead.
					FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					text = message != null ? (string)message.GetValue(dialog) : dialog.Text;
					// Setting DialogResult on a modal form closes it, so ShowDialog returns and
					// action goes on.
					answer(dialog);
				};
				timer.Start();
				action();
			}
			return text;
		}

		public static Action<Form> Press(DialogResult result)
		{
			return dialog => dialog.DialogResult = result;
		}
	}
}
