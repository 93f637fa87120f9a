// Stand-in for the maker's application framework base form: a log, settings kept across runs,
// the localisation manager, the update checker, the help request and the splash.
using System;
using System.Windows.Forms;
using DVDVideoSoft.Utils;

namespace DVDVideoSoft.AppFx
{
	public class DvsMain : Form
	{
		public const int ControlGap = 6;

		public static readonly Logger Log = new Logger();

		protected readonly string appAsmName;
		protected readonly LocalizationManager locMgr;
		protected readonly UpdateChecker updateChecker = new UpdateChecker();
		public readonly int dpiX;

		private readonly SettingsProvider provider;
		private Splash splash;

		public DvsMain()
		{
			appAsmName = GetType().Assembly.GetName().Name;
			provider = new SettingsProvider(appAsmName);
			locMgr = new LocalizationManager(provider);
			using (System.Drawing.Graphics g = CreateGraphics())
			{
				dpiX = (int)g.DpiX;
			}
		}

		public string OutputPath { get; set; }

		public SettingsProvider GetProvider()
		{
			return provider;
		}

		/// <summary>
		/// Stand-in: there is no help page here, so the address that would open is only logged.
		/// </summary>
		protected void OnHelpRequested()
		{
			Log.Info("Help page: " + Programs.GetProgramPageUrlSubstring(appAsmName));
		}

		/// <summary>
		/// Nothing is held here to release: the program's own SaveConfig writes the settings.
		/// </summary>
		protected void OnFormClosing(object sender, FormClosingEventArgs e)
		{
		}

		public void SetSplash(Splash splash)
		{
			this.splash = splash;
		}

		/// <summary>
		/// The splash stays until the message loop first goes idle.
		/// </summary>
		public void OnIdle(object sender, EventArgs e)
		{
			Application.Idle -= OnIdle;
			if (splash != null)
			{
				splash.Dispose();
				splash = null;
			}
		}
	}
}
