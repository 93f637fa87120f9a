// Stand-in for the framework's system functions: shutting the computer down is only logged.
using DVDVideoSoft.AppFx;

namespace DVDVideoSoft.Utils
{
	public static class Functions
	{
		public static void Shutdown(bool force, bool ask)
		{
			DvsMain.Log.Info("Shutdown requested (stand-in: the computer is not shut down)");
		}
	}
}
