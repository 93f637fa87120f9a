/*
 * Starts the Windows Forms application: it sets the rendering defaults, shows a splash image,
 * builds the FreeVideoDub main form and runs the message loop on it. Each framework call goes
 * through a small helper that takes and returns object and casts inside, so a wrong argument type
 * throws InvalidCastException in that helper. Splash failures are ignored. A main form failure
 * either ends startup quietly or shows an error dialog, and neither case starts the loop.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Launch
{
    static class Launcher
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread for COM-based features
        /// such as the clipboard and common dialogs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            StartApplication();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void StartApplication()
        {
            // Both rendering defaults must be set before any window exists, because
            // SetCompatibleTextRenderingDefault throws InvalidOperationException once a window has
            // been created, so the splash has to come after these calls.
            EnableVisuals();

            SetTextRendering(false);

            ExitHost();

            // The simple assembly name has no version or extension, and it is the key used below
            // for the splash, the readable program name and the program page URL.
            String ProgramExeFileName = (String)GetSimpleName(GetAssemblyName(GetExecutingAssembly()));

            DVDVideoSoft.Utils.Splash splash = null;
            try
            {
                // If the resource is missing, GetManifestResourceStream returns null and the
                // Bitmap constructor throws, so the empty catch leaves splash null and startup
                // goes on without it.
                splash = DVDVideoSoft.Utils.Splash.ShowSplash(ProgramExeFileName, new System.Drawing.Bitmap((System.IO.Stream)GetManifestResource(GetTypeFromHandle(typeof(DVDVideoSoft.Resources.CommonData).TypeHandle).Assembly, DVDVideoSoft.Resources.NameMap.CollectionOldResource[DVDVideoSoft.Resources.NameMapItem.splash])));
            }
            catch { }

            FreeVideoDub.Main f = null;

            try
            {
                f = new FreeVideoDub.Main();
                f.SetSplash(splash);
            }
            catch (DVDVideoSoft.AppFxApi.CaughtAndHandledException)
            {
                // This exception ends startup without a dialog. Resetting f skips the loop even
                // when the form was built and only SetSplash threw.
                if (splash != null) CloseForm(splash);
                f = null;
            }
            catch (Exception exception)
            {
                if (splash != null) CloseForm(splash);

                // Any other failure is shown in a modal dialog with the exception message and a
                // link to the program's page, after which the method returns.
                DVDVideoSoft.DialogForms.ShowRetCodeForm errorForm = new DVDVideoSoft.DialogForms.ShowRetCodeForm(DVDVideoSoft.Utils.Programs.GetHumanName(ProgramExeFileName), (String)GetExceptionMessage(exception));
                errorForm.ProgramPageUrlSubstring = DVDVideoSoft.Utils.Programs.GetProgramPageUrlSubstring(ProgramExeFileName);
                SetFormIcon(errorForm, FreeVideoDub.Properties.Resources.FormIcon);
                errorForm.ShowModal(null);
            }

            if (f != null)
            {
                // The handler is attached before Run so that f.OnIdle fires each time the message
                // queue empties while the form is open.
                AddIdleHandler(new EventHandler(f.OnIdle));

                // Application.Run blocks until the main form closes, and when it returns, Main
                // ends.
                RunMainForm(f);
            }
            else if (splash != null)
            {
                // This branch runs only when no main form was created and a splash had been shown.
                CloseForm(splash);
            }
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void EnableVisuals()
        {
            Application.EnableVisualStyles();
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void SetTextRendering(bool e)
        {
            Application.SetCompatibleTextRenderingDefault(e);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void ExitHost()
        {
            AppLifetime.p2CJriszE4WKx();
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetExecutingAssembly()
        {
            return Assembly.GetExecutingAssembly();
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetAssemblyName(object e)
        {
            return ((Assembly)e).GetName();
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetSimpleName(object e)
        {
            return ((AssemblyName)e).Name;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(System.RuntimeTypeHandle e)
        {
            return Type.GetTypeFromHandle(e);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetManifestResource(object e, object o)
        {
            return ((Assembly)e).GetManifestResourceStream((String)o);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void CloseForm(object e)
        {
            ((Form)e).Close();
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object e)
        {
            return ((Exception)e).Message;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void SetFormIcon(object e, object o)
        {
            ((Form)e).Icon = (System.Drawing.Icon)o;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void AddIdleHandler(object e)
        {
            Application.Idle += (EventHandler)e;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void RunMainForm(object e)
        {
            Application.Run((Form)e);
        }
    }
}
