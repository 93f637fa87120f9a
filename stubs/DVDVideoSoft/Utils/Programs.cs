// Stand-in for the framework's table of programs: names are made from the assembly name.
using System.Text.RegularExpressions;

namespace DVDVideoSoft.Utils
{
	public static class Programs
	{
		/// <summary>
		/// "SomeProgram" gives "Some Program".
		/// </summary>
		public static string GetHumanName(string exeName)
		{
			return Regex.Replace(exeName, "(\\B[A-Z])", " $1");
		}

		public static string GetProgramPageUrlSubstring(string exeName)
		{
			return exeName.ToLowerInvariant();
		}

		public static string GetRegKey(string exeName)
		{
			return "Software\\" + exeName;
		}
	}
}
