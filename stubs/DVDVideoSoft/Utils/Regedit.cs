// Stand-in for the framework's registry helpers, on Mono's registry (files under ~/.mono/registry).
using Microsoft.Win32;

namespace DVDVideoSoft.Utils
{
	public static class Regedit
	{
		public static int ReadInt(bool machine, string key, string name, int defaultValue)
		{
			using (RegistryKey k = Root(machine).OpenSubKey(key))
			{
				return k == null ? defaultValue : (int)k.GetValue(name, defaultValue);
			}
		}

		public static void WriteValue(bool machine, string key, string name, object value)
		{
			using (RegistryKey k = Root(machine).CreateSubKey(key))
			{
				k.SetValue(name, value);
			}
		}

		private static RegistryKey Root(bool machine)
		{
			return machine ? Registry.LocalMachine : Registry.CurrentUser;
		}
	}
}
