/*
 * Wraps one SettingsProvider behind a shared instance. GetInstance keeps the cached manager while
 * the same provider is passed, and replaces it when a different one arrives. SetProperty and Save
 * forward to that provider, so values set here are only written out when Save is called.
 */
using DVDVideoSoft.AppFx;

namespace FreeVideoDub
{
	/// <summary>
	/// The program's own settings, kept in the framework's settings provider.
	/// </summary>
	public class SettingsManager
	{
		public enum PN
		{
			MainWindowLeftPos,
			MainWindowTopPos,
			MainWindowWidth,
			MainWindowHeight,
			NeedSaveToAVI,
			OutputSameAsInput
		}

		private static SettingsManager instance;
		private readonly SettingsProvider provider;

		private SettingsManager(SettingsProvider provider)
		{
			this.provider = provider;
		}

		public static SettingsManager GetInstance(SettingsProvider provider)
		{
			if (instance == null || instance.provider != provider)
			{
				instance = new SettingsManager(provider);
			}
			return instance;
		}

		public void SetProperty(string name, object value)
		{
			provider.Set(name, value);
		}

		public void Save()
		{
			provider.Save();
		}
	}
}
