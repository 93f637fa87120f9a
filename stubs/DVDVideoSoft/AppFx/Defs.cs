// Stand-in for the framework's names of shared settings.
namespace DVDVideoSoft.AppFx
{
	public static class Defs
	{
		public enum PN
		{
			InputFolder,
			OutputFolder,
			ShutDown
		}
	}
}
