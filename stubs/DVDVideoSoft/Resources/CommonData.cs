// Stand-in for the framework's shared resources: strings, and the names of the pictures this
// assembly embeds (the splash is a blank placeholder).
using System.Collections.Generic;

namespace DVDVideoSoft.Resources
{
	public static class CommonData
	{
		public static string CannotSaveVideo { get { return "Cannot save the video {0}"; } }
	}

	public enum NameMapItem
	{
		splash
	}

	public static class NameMap
	{
		public static readonly Dictionary<NameMapItem, string> CollectionOldResource = new Dictionary<NameMapItem, string>
		{
			{ NameMapItem.splash, "DVDVideoSoft.Resources.splash.png" }
		};
	}
}
