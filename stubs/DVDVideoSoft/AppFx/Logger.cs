// Stand-in for the framework's log: lines go to standard error.
using System;

namespace DVDVideoSoft.AppFx
{
	public class Logger
	{
		public bool IsTraceEnabled
		{
			get { return Environment.GetEnvironmentVariable("DVS_TRACE") != null; }
		}

		public void Trace(string message)
		{
			Console.Error.WriteLine("TRACE " + message);
		}

		public void Info(string message)
		{
			Console.Error.WriteLine("INFO " + message);
		}
	}
}
