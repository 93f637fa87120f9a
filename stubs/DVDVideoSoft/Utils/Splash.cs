// Stand-in for the framework's splash screen: a borderless, centred, top-most picture.
using System.Drawing;
using System.Windows.Forms;

namespace DVDVideoSoft.Utils
{
	public class Splash : Form
	{
		public static Splash ShowSplash(string programName, Bitmap image)
		{
			Splash splash = new Splash();
			splash.Text = programName;
			splash.FormBorderStyle = FormBorderStyle.None;
			splash.StartPosition = FormStartPosition.CenterScreen;
			splash.TopMost = true;
			splash.ShowInTaskbar = false;
			splash.ClientSize = image.Size;
			splash.BackgroundImage = image;
			splash.Show();
			splash.Refresh();
			Application.DoEvents();
			return splash;
		}
	}
}
