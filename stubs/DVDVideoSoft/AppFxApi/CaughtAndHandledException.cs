// Stand-in for the framework's exception that says the error was already shown to the user.
using System;

namespace DVDVideoSoft.AppFxApi
{
	public class CaughtAndHandledException : Exception
	{
	}
}
