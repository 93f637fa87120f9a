// Stand-in for the maker's native media player control (DVDVideoSoft.CDVSMediaPlayer).
// No picture is drawn: the control just keeps its BackColor. The file facts are real, read with
// ffprobe: duration, frame rate and scene changes (select=gt(scene,T)). Playing advances the
// position in real time (a Stopwatch read when Position is asked for), and Delete, UndoDelete and
// RedoDelete edit a timeline of kept ranges of the source file.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DVDVideoSoft.CDVSMediaPlayer
{
	public static class DVSMediaWrapper
	{
		public enum ESensitive
		{
			Low,
			Medium,
			High
		}

		public enum EPlayerState
		{
			Closed,
			Stopped,
			Paused,
			Playing
		}

		public enum EProcessingMode
		{
			Normal
		}

		public enum EScreenMode
		{
			Normal
		}

		public enum ESeekMode
		{
			Normal
		}
	}

	public class DVSMediaException : Exception
	{
		public DVSMediaException(string message, ulong errorCode)
			: base(message)
		{
			ErrorCode = errorCode;
		}

		public ulong ErrorCode { get; }
	}

	// A kept range of the source file, in milliseconds.
	public class TimeLine
	{
		public double Start;
		public double End;
	}

	public class XDVSMediaPlayer : Control
	{
		// Error codes of DVSMediaException.
		const ulong ErrorCannotOpen = 1;
		const ulong ErrorFileNotFound = 2;
		const ulong ErrorNoProbe = 3;
		const ulong ErrorNoVideo = 4;

		// Scene score thresholds per sensitivity (ffmpeg's score of a plain-colour cut is the
		// luma difference / 100; a faint grey step 0x80 -> 0x8C scores 0.10).
		const double ThresholdLow = 0.25;
		const double ThresholdMedium = 0.15;
		const double ThresholdHigh = 0.05;

		string path;
		double frameRate;
		List<TimeLine> timeLine = new List<TimeLine>();
		readonly List<List<TimeLine>> undoSteps = new List<List<TimeLine>>();
		readonly List<List<TimeLine>> redoSteps = new List<List<TimeLine>>();
		readonly Dictionary<double, List<double>> sceneCache = new Dictionary<double, List<double>>();
		DVSMediaWrapper.EPlayerState state = DVSMediaWrapper.EPlayerState.Closed;
		double basePosition;
		readonly Stopwatch clock = new Stopwatch();

		public bool Mute { get; set; }

		public DVSMediaWrapper.EProcessingMode ProcessingMode { get; set; }

		public DVSMediaWrapper.EScreenMode ScreenMode { get; set; }

		public DVSMediaWrapper.ESeekMode SeekMode { get; set; }

		public void Init(string name)
		{
			int exitCode;
			RunProbe("-version", out exitCode);
		}

		public void Open(string path)
		{
			if (!File.Exists(path))
			{
				throw new DVSMediaException("File not found: " + path, ErrorFileNotFound);
			}
			int exitCode;
			string output = RunProbe("-v error -select_streams v:0 -show_entries stream=r_frame_rate -show_entries format=duration -of default=noprint_wrappers=1 " + QuoteArgument(path), out exitCode);
			if (exitCode != 0)
			{
				throw new DVSMediaException("Cannot open the media file: " + path, ErrorCannotOpen);
			}
			string rate = null;
			string duration = null;
			foreach (string line in output.Split('\n'))
			{
				string text = line.Trim();
				if (text.StartsWith("r_frame_rate="))
				{
					rate = text.Substring("r_frame_rate=".Length);
				}
				else if (text.StartsWith("duration="))
				{
					duration = text.Substring("duration=".Length);
				}
			}
			if (rate == null)
			{
				throw new DVSMediaException("No video stream in: " + path, ErrorNoVideo);
			}
			double seconds;
			double numerator;
			double denominator;
			string[] parts = rate.Split('/');
			if (duration == null
				|| !double.TryParse(duration, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)
				|| parts.Length != 2
				|| !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out numerator)
				|| !double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out denominator)
				|| seconds <= 0 || numerator <= 0 || denominator <= 0)
			{
				throw new DVSMediaException("Cannot open the media file: " + path, ErrorCannotOpen);
			}

			Load(path, numerator / denominator, new List<TimeLine> { new TimeLine { Start = 0, End = seconds * 1000 } }, DVSMediaWrapper.EPlayerState.Paused);
		}

		public void Close()
		{
			Load(null, 0, new List<TimeLine>(), DVSMediaWrapper.EPlayerState.Closed);
		}

		// Takes a file (or none) at position 0, with no undo or redo steps and no scenes known.
		void Load(string path, double frameRate, List<TimeLine> timeLine, DVSMediaWrapper.EPlayerState state)
		{
			this.path = path;
			this.frameRate = frameRate;
			this.timeLine = timeLine;
			undoSteps.Clear();
			redoSteps.Clear();
			sceneCache.Clear();
			clock.Reset();
			basePosition = 0;
			this.state = state;
		}

		// Milliseconds of the edited timeline.
		public double Duration
		{
			get
			{
				double total = 0;
				foreach (TimeLine range in timeLine)
				{
					total += range.End - range.Start;
				}
				return total;
			}
		}

		// Milliseconds on the edited timeline.
		public double Position
		{
			get
			{
				return ReadPosition();
			}
		}

		public double FrameRate
		{
			get { return frameRate; }
		}

		public DVSMediaWrapper.EPlayerState State
		{
			get
			{
				ReadPosition();
				return state;
			}
		}

		// The position now; playback that has reached the end pauses there.
		double ReadPosition()
		{
			if (state != DVSMediaWrapper.EPlayerState.Playing)
			{
				return basePosition;
			}
			double position = basePosition + clock.Elapsed.TotalMilliseconds;
			double duration = Duration;
			if (position >= duration)
			{
				clock.Reset();
				basePosition = duration;
				state = DVSMediaWrapper.EPlayerState.Paused;
				return duration;
			}
			return position;
		}

		public bool IsPaused
		{
			get { return State != DVSMediaWrapper.EPlayerState.Playing; }
		}

		public void StartPlayBack()
		{
			if (State == DVSMediaWrapper.EPlayerState.Closed || state == DVSMediaWrapper.EPlayerState.Playing)
			{
				return;
			}
			state = DVSMediaWrapper.EPlayerState.Playing;
			clock.Restart();
		}

		public void Pause()
		{
			if (State != DVSMediaWrapper.EPlayerState.Playing)
			{
				return;
			}
			basePosition = Position;
			clock.Reset();
			state = DVSMediaWrapper.EPlayerState.Paused;
		}

		public void Stop()
		{
			if (state == DVSMediaWrapper.EPlayerState.Closed)
			{
				return;
			}
			clock.Reset();
			basePosition = 0;
			state = DVSMediaWrapper.EPlayerState.Stopped;
		}

		public void Seek(double ms)
		{
			SetPosition(ms);
		}

		public void NextFrame()
		{
			Pause();
			SetPosition(Position + 1000 / frameRate);
		}

		public void PrevFrame()
		{
			Pause();
			SetPosition(Position - 1000 / frameRate);
		}

		// from and to are milliseconds on the edited timeline.
		public void Delete(ulong from, ulong to)
		{
			if (from >= to)
			{
				return;
			}
			List<TimeLine> kept = new List<TimeLine>();
			double offset = 0;
			foreach (TimeLine range in timeLine)
			{
				double length = range.End - range.Start;
				double cutStart = Math.Max((double)from, offset);
				double cutEnd = Math.Min((double)to, offset + length);
				if (cutStart >= cutEnd)
				{
					kept.Add(new TimeLine { Start = range.Start, End = range.End });
				}
				else
				{
					if (cutStart > offset)
					{
						kept.Add(new TimeLine { Start = range.Start, End = range.Start + (cutStart - offset) });
					}
					if (cutEnd < offset + length)
					{
						kept.Add(new TimeLine { Start = range.Start + (cutEnd - offset), End = range.End });
					}
				}
				offset += length;
			}
			undoSteps.Add(timeLine);
			redoSteps.Clear();
			timeLine = kept;
			SetPosition(Position);
		}

		public void UndoDelete()
		{
			Step(undoSteps, redoSteps);
		}

		public void RedoDelete()
		{
			Step(redoSteps, undoSteps);
		}

		// Takes the last timeline of one history back, keeping the current one in the other.
		void Step(List<List<TimeLine>> from, List<List<TimeLine>> to)
		{
			if (from.Count == 0)
			{
				return;
			}
			to.Add(timeLine);
			timeLine = from[from.Count - 1];
			from.RemoveAt(from.Count - 1);
			SetPosition(Position);
		}

		public IList<TimeLine> GetTimeLine()
		{
			List<TimeLine> copy = new List<TimeLine>();
			foreach (TimeLine range in timeLine)
			{
				copy.Add(new TimeLine { Start = range.Start, End = range.End });
			}
			return copy;
		}

		public void SearchNextScene(DVSMediaWrapper.ESensitive s)
		{
			double position = Position;
			foreach (double scene in EditedScenes(s))
			{
				if (scene > position + 1)
				{
					SetPosition(scene);
					return;
				}
			}
		}

		public void SearchPrevScene(DVSMediaWrapper.ESensitive s)
		{
			double position = Position;
			List<double> scenes = EditedScenes(s);
			for (int i = scenes.Count - 1; i >= 0; i--)
			{
				if (scenes[i] < position - 1)
				{
					SetPosition(scenes[i]);
					return;
				}
			}
		}

		void SetPosition(double ms)
		{
			double position = Math.Max(0, Math.Min(ms, Duration));
			basePosition = position;
			if (state == DVSMediaWrapper.EPlayerState.Playing)
			{
				clock.Restart();
			}
		}

		// Scene changes of the open file mapped to the edited timeline, in order; changes inside
		// deleted ranges are skipped.
		List<double> EditedScenes(DVSMediaWrapper.ESensitive s)
		{
			List<double> edited = new List<double>();
			if (path == null)
			{
				return edited;
			}
			double threshold = s == DVSMediaWrapper.ESensitive.High ? ThresholdHigh
				: s == DVSMediaWrapper.ESensitive.Medium ? ThresholdMedium
				: ThresholdLow;
			foreach (double source in SourceScenes(threshold))
			{
				double offset = 0;
				foreach (TimeLine range in timeLine)
				{
					if (source >= range.Start && source < range.End)
					{
						edited.Add(offset + (source - range.Start));
						break;
					}
					offset += range.End - range.Start;
				}
			}
			edited.Sort();
			return edited;
		}

		// Scene changes of the open file in source milliseconds, cached per threshold.
		List<double> SourceScenes(double threshold)
		{
			List<double> scenes;
			if (sceneCache.TryGetValue(threshold, out scenes))
			{
				return scenes;
			}
			string graph = "movie=" + Escape(Escape(path, "\\':"), "\\'[],;")
				+ ",select=gt(scene\\," + threshold.ToString(CultureInfo.InvariantCulture) + ")";
			int exitCode;
			string output = RunProbe("-v error -f lavfi -i " + QuoteArgument(graph) + " -show_entries frame=pts_time -of csv=p=0", out exitCode);
			scenes = new List<double>();
			foreach (string line in output.Split('\n'))
			{
				string text = line.Trim().Split(',')[0];
				double seconds;
				if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
				{
					scenes.Add(seconds * 1000);
				}
			}
			scenes.Sort();
			sceneCache[threshold] = scenes;
			return scenes;
		}

		// Puts a backslash before each of the special characters: ffmpeg's filter escaping, once
		// for an option value and again for the filtergraph.
		static string Escape(string value, string special)
		{
			StringBuilder escaped = new StringBuilder();
			foreach (char c in value)
			{
				if (special.IndexOf(c) >= 0)
				{
					escaped.Append('\\');
				}
				escaped.Append(c);
			}
			return escaped.ToString();
		}

		// Runs ffprobe and returns its standard output.
		static string RunProbe(string arguments, out int exitCode)
		{
			ProcessStartInfo info = new ProcessStartInfo("ffprobe", arguments);
			info.UseShellExecute = false;
			info.CreateNoWindow = true;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			Process process;
			try
			{
				process = Process.Start(info);
			}
			catch (Exception ex)
			{
				throw new DVSMediaException("ffprobe cannot be started: " + ex.Message, ErrorNoProbe);
			}
			using (process)
			{
				process.ErrorDataReceived += (sender, e) => { };
				process.BeginErrorReadLine();
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				exitCode = process.ExitCode;
				return output;
			}
		}

		// Quotes one command-line argument: Mono on Unix splits the line like a POSIX shell.
		internal static string QuoteArgument(string value)
		{
			return "'" + value.Replace("'", "'\\''") + "'";
		}
	}
}
