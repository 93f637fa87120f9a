/*
 * Starts the Windows Forms application: it enables visual styles and GDI+ text rendering, builds
 * the Main form, attaches its idle handler and runs its message loop.
 */
namespace VideoDub.Launcher
{
	using System;
	using System.Windows.Forms;
	using DVDVideoSoft.AppFxApi;
	using FreeVideoDub;

	internal static class ApplicationBootstrap
	{
		internal static void RunMainForm(object e)
		{
			Application.Run((Form)e);
		}

		internal static void RunApplication()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Main mainClass = null;
			try
			{
				mainClass = new Main();
			}
			catch (CaughtAndHandledException)
			{
			}
			// If the constructor threw CaughtAndHandledException, mainClass stays null and the
			// method returns without starting a message loop.
			if (mainClass != null)
			{
				Application.Idle += new EventHandler(mainClass.OnIdle);
				Application.Run(mainClass);
			}
		}

		internal static void SetCompatibleTextRendering(bool e)
		{
			Application.SetCompatibleTextRenderingDefault(e);
		}

		internal static void ApplyVisualStyles()
		{
			Application.EnableVisualStyles();
		}

		internal static void AddIdleHandler(object e)
		{
			Application.Idle += (EventHandler)e;
		}
	}
}
