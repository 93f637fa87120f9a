// Stand-in for the maker's native cutting library (DVDVideoSoft.CDVSMediaPlayer.mmcoreWrapper).
// The cut is done with ffmpeg: select/aselect keep the timeline's ranges, and the progress comes
// from ffmpeg's -progress output.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Text;

namespace DVDVideoSoft.CDVSMediaPlayer.mmcoreWrapper
{
	public enum CutKitStatus
	{
		CT_NONE,
		CT_PROC,
		CT_END,
		CT_ERROR
	}

	public static class mmcoreWrapper
	{
		static readonly object sync = new object();
		static Process running;
		static CutKitStatus status = CutKitStatus.CT_NONE;
		static double totalMs;
		static double doneMs;
		static int error;

		// Starts ffmpeg cutting input to output and returns; the timeline holds the kept source
		// ranges in milliseconds.
		public static void SaveVideo(string input, string output, IList<TimeLine> timeLine)
		{
			StringBuilder ranges = new StringBuilder();
			double total = 0;
			foreach (TimeLine range in timeLine)
			{
				if (ranges.Length > 0)
				{
					ranges.Append('+');
				}
				ranges.Append("between(t,")
					.Append((range.Start / 1000).ToString(CultureInfo.InvariantCulture))
					.Append(',')
					.Append((range.End / 1000).ToString(CultureInfo.InvariantCulture))
					.Append(')');
				total += range.End - range.Start;
			}
			// -af is left unused by ffmpeg when the input has no audio stream.
			string arguments = "-nostdin -y -i " + XDVSMediaPlayer.QuoteArgument(input)
				+ " -vf " + XDVSMediaPlayer.QuoteArgument("select='" + ranges + "',setpts=N/FRAME_RATE/TB")
				+ " -af " + XDVSMediaPlayer.QuoteArgument("aselect='" + ranges + "',asetpts=N/SR/TB")
				+ " -progress pipe:1 -nostats " + XDVSMediaPlayer.QuoteArgument(output);

			ProcessStartInfo info = new ProcessStartInfo("ffmpeg", arguments);
			info.UseShellExecute = false;
			info.CreateNoWindow = true;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			Process process = new Process();
			process.StartInfo = info;
			process.EnableRaisingEvents = true;
			process.OutputDataReceived += OnOutput;
			process.ErrorDataReceived += (sender, e) => { };
			process.Exited += OnExited;
			lock (sync)
			{
				running = process;
				totalMs = total;
				doneMs = 0;
				status = CutKitStatus.CT_PROC;
			}
			try
			{
				process.Start();
			}
			catch
			{
				lock (sync)
				{
					running = null;
					status = CutKitStatus.CT_NONE;
				}
				throw;
			}
			process.BeginOutputReadLine();
			process.BeginErrorReadLine();
		}

		public static CutKitStatus GetStatus()
		{
			lock (sync)
			{
				return status;
			}
		}

		public static int GetProgress()
		{
			lock (sync)
			{
				if (totalMs <= 0)
				{
					return 0;
				}
				return (int)Math.Max(0, Math.Min(100, doneMs * 100 / totalMs));
			}
		}

		public static int GetError()
		{
			lock (sync)
			{
				return error;
			}
		}

		public static void stop()
		{
			Process process;
			lock (sync)
			{
				process = running;
				running = null;
				status = CutKitStatus.CT_NONE;
			}
			if (process != null)
			{
				try
				{
					process.Kill();
				}
				catch (InvalidOperationException)
				{
					// It had already exited.
				}
			}
		}

		// Reads out_time_us (or out_time_ms, which ffmpeg also gives in microseconds).
		static void OnOutput(object sender, DataReceivedEventArgs e)
		{
			if (e.Data == null)
			{
				return;
			}
			int equals = e.Data.IndexOf('=');
			if (equals < 0)
			{
				return;
			}
			string key = e.Data.Substring(0, equals);
			long microseconds;
			if ((key == "out_time_us" || key == "out_time_ms")
				&& long.TryParse(e.Data.Substring(equals + 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out microseconds))
			{
				lock (sync)
				{
					if (sender == running)
					{
						doneMs = microseconds / 1000.0;
					}
				}
			}
		}

		static void OnExited(object sender, EventArgs e)
		{
			Process process = (Process)sender;
			lock (sync)
			{
				if (process != running)
				{
					return;
				}
				running = null;
				if (process.ExitCode == 0)
				{
					status = CutKitStatus.CT_END;
				}
				else
				{
					error = process.ExitCode;
					status = CutKitStatus.CT_ERROR;
				}
			}
		}
	}
}
