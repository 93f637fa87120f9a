// Stand-in for the framework's update checker: there is no update server here, and it says so.
using System.Windows.Forms;

namespace DVDVideoSoft.AppFx
{
	public class UpdateChecker
	{
		public void checkForUpdate(bool silent)
		{
			DvsMain.Log.Info("Update check: no update service is reachable");
			if (!silent)
			{
				MessageBox.Show("No update service is reachable.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
	}
}
