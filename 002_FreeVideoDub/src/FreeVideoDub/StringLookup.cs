using System.Globalization;

namespace FreeVideoDub
{
	/// <summary>
	/// Stand-in for the protection layer's string table, which is not here: no string is decoded,
	/// each id comes back as its decimal text (5128 gives "5128").
	/// </summary>
	internal static class StringLookup
	{
		internal static class Messages
		{
			internal static string slyjACeXUP(int id)
			{
				return id.ToString(CultureInfo.InvariantCulture);
			}

			internal static string GetString(int id)
			{
				return slyjACeXUP(id);
			}

			internal static string Get(int id)
			{
				return slyjACeXUP(id);
			}
		}
	}
}
