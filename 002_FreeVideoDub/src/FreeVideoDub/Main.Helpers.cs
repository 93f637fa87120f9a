/*
 * Static pass-through helpers for the main form: each one casts its object arguments to a
 * WinForms, BackgroundWorker, media player, string or event-args type and does a single property
 * read or write, method call or event subscription. No state is kept; the color, message and
 * saving-status getters read static members, and the rest act on what they are given. Because
 * parameters are typed object, a wrong type shows up only at run time as InvalidCastException, and
 * most helpers throw NullReferenceException on a null target. Pairing rules stay with the callers:
 * suspended layout needs a resume, BeginInit needs EndInit, and a handler added twice runs twice.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DVDVideoSoft.AppFx;
using DVDVideoSoft.CDVSMediaPlayer;
using DVDVideoSoft.CDVSMediaPlayer.mmcoreWrapper;
using DVDVideoSoft.Resources;

namespace FreeVideoDub
{
	public partial class Main : DvsMain
	{
		internal static int GetControlTop(object e)
		{
			return ((Control)e).Top;
		}
		/// <summary>
		/// Reads the same Width property as ReadControlWidth, so either can be used.
		/// </summary>
		internal static int GetControlWidth(object e)
		{
			return ((Control)e).Width;
		}
		internal static int GetControlHeight(object e)
		{
			return ((Control)e).Height;
		}
		internal static void PlayerPreviousFrame(object e)
		{
			((XDVSMediaPlayer)e).PrevFrame();
		}
		internal static void PlayerNextFrame(object e)
		{
			((XDVSMediaPlayer)e).NextFrame();
		}
		internal static void StartPlayerPlayback(object e)
		{
			((XDVSMediaPlayer)e).StartPlayBack();
		}
		internal static bool IsPlayerPaused(object e)
		{
			return ((XDVSMediaPlayer)e).IsPaused;
		}
		/// <summary>
		/// Same result as GetControlHeight; both return the current Height in pixels.
		/// </summary>
		internal static int ReadControlHeight(object e)
		{
			return ((Control)e).Height;
		}
		/// <summary>
		/// The x and y offsets (q, r) are client coordinates of the control o, not screen
		/// coordinates, so (0, Height) places the drop-down just under the control.
		/// </summary>
		internal static void ShowDropDownAt(object e, object o, int q, int r)
		{
			((ToolStripDropDown)e).Show((Control)o, q, r);
		}
		internal static void SearchPlayerNextScene(object e, DVSMediaWrapper.ESensitive o)
		{
			((XDVSMediaPlayer)e).SearchNextScene(o);
		}
		internal static void SearchPlayerPreviousScene(object e, DVSMediaWrapper.ESensitive o)
		{
			((XDVSMediaPlayer)e).SearchPrevScene(o);
		}
		internal static void UndoPlayerDelete(object e)
		{
			((XDVSMediaPlayer)e).UndoDelete();
		}
		internal static void RedoPlayerDelete(object e)
		{
			((XDVSMediaPlayer)e).RedoDelete();
		}
		/// <summary>
		/// A null or empty path gives false instead of an exception, as do paths the process cannot
		/// access.
		/// </summary>
		internal static bool DirectoryExists(object e)
		{
			return Directory.Exists((string)e);
		}
		internal static void SetTimerEnabled(object e, bool o)
		{
			((Timer)e).Enabled = o;
		}
		internal static void SetControlVisible(object e, bool o)
		{
			((Control)e).Visible = o;
		}
		/// <summary>
		/// Throws ArgumentOutOfRangeException unless o lies between the bar's Minimum and Maximum;
		/// with the defaults 0..100, a value of 101 fails.
		/// </summary>
		internal static void SetProgressValue(object e, int o)
		{
			((ProgressBar)e).Value = o;
		}
		/// <summary>
		/// A null string throws here; the trimmed copy comes back typed as object, so callers cast
		/// it again.
		/// </summary>
		internal static object TrimText(object e)
		{
			return ((string)e).Trim();
		}
		internal static void SetProgressStyle(object e, ProgressBarStyle o)
		{
			((ProgressBar)e).Style = o;
		}
		internal static object GetCannotSaveVideoMessage()
		{
			return CommonData.CannotSaveVideo;
		}
		/// <summary>
		/// Creates any missing parent folders too and succeeds if the folder already exists,
		/// returning its DirectoryInfo as object.
		/// </summary>
		internal static object CreateFolder(object e)
		{
			return Directory.CreateDirectory((string)e);
		}
		internal static bool IsControlEnabled(object e)
		{
			return ((Control)e).Enabled;
		}
		internal static void SeekPlayer(object e, double o)
		{
			((XDVSMediaPlayer)e).Seek(o);
		}
		internal static object GetControlName(object e)
		{
			return ((Control)e).Name;
		}
		internal static object GetActiveControl(object e)
		{
			return ((ContainerControl)e).ActiveControl;
		}
		internal static bool IsShiftPressed(object e)
		{
			return ((KeyEventArgs)e).Shift;
		}
		internal static Keys GetKeyCode(object e)
		{
			return ((KeyEventArgs)e).KeyCode;
		}
		/// <summary>
		/// Setting Handled to true stops the key from reaching later handlers; with KeyPreview on,
		/// the form sees keys before the focused control.
		/// </summary>
		internal static void SetKeyHandled(object e, bool o)
		{
			((KeyEventArgs)e).Handled = o;
		}
		internal static bool IsControlKeyPressed(object e)
		{
			return ((KeyEventArgs)e).Control;
		}
		internal static bool IsAltPressed(object e)
		{
			return ((KeyEventArgs)e).Alt;
		}
		internal static bool IsTimerEnabled(object e)
		{
			return ((Timer)e).Enabled;
		}
		/// <summary>
		/// Returns the static wrapper's values as is, so whatever polls them decides the scale and
		/// which error codes mean failure.
		/// </summary>
		internal static int GetSavingProgress()
		{
			return mmcoreWrapper.GetProgress();
		}
		internal static int GetSavingError()
		{
			return mmcoreWrapper.GetError();
		}
		internal static object GetDragData(object e)
		{
			return ((DragEventArgs)e).Data;
		}
		/// <summary>
		/// Returns null when the data object holds nothing in the requested format, so callers must
		/// check before casting.
		/// </summary>
		internal static object GetDataObjectData(object e, object o)
		{
			return ((IDataObject)e).GetData((string)o);
		}
		/// <summary>
		/// Each call adds one level of suspension; layout resumes only after an equal number of
		/// ResumeLayout calls.
		/// </summary>
		internal static void SuspendControlLayout(object e)
		{
			((Control)e).SuspendLayout();
		}
		internal static int ReadControlWidth(object e)
		{
			return ((Control)e).Width;
		}
		internal static void SetControlWidth(object e, int o)
		{
			((Control)e).Width = o;
		}
		internal static int GetControlLeft(object e)
		{
			return ((Control)e).Left;
		}
		internal static void SetControlLeft(object e, int o)
		{
			((Control)e).Left = o;
		}
		/// <summary>
		/// The parameterless overload also runs any layout that was put off while suspended.
		/// </summary>
		internal static void ResumeControlLayout(object e)
		{
			((Control)e).ResumeLayout();
		}
		internal static object GetFormIcon(object e)
		{
			return ((Form)e).Icon;
		}
		internal static void SetFormIcon(object e, object o)
		{
			((Form)e).Icon = (Icon)o;
		}
		internal static bool IsControlVisible(object e)
		{
			return ((Control)e).Visible;
		}
		/// <summary>
		/// The shown form is owned by o: it stays above its owner and is minimized and closed with
		/// it; the call returns at once, unlike ShowDialog.
		/// </summary>
		internal static void ShowFormOwned(object e, object o)
		{
			((Form)e).Show((IWin32Window)o);
		}
		/// <summary>
		/// Blocks the calling thread for e milliseconds; called on the UI thread it also stops
		/// painting and input for that time, and 0 just yields the time slice.
		/// </summary>
		internal static void SleepThread(int e)
		{
			System.Threading.Thread.Sleep(e);
		}
		/// <summary>
		/// Both bounds pass straight to the player as unsigned values, so a negative number
		/// converted by a caller becomes a very large position.
		/// </summary>
		internal static void DeletePlayerRange(object e, ulong o, ulong q)
		{
			((XDVSMediaPlayer)e).Delete(o, q);
		}
		/// <summary>
		/// Throws InvalidCastException if the object does not implement IDisposable.
		/// </summary>
		internal static void DisposeObject(object e)
		{
			((IDisposable)e).Dispose();
		}
		/// <summary>
		/// Same call as SuspendControlLayout and likewise needs a matching ResumeLayout.
		/// </summary>
		internal static void PauseControlLayout(object e)
		{
			((Control)e).SuspendLayout();
		}
		/// <summary>
		/// The matching EndInit must later be called on the same object, or the component may stay
		/// in its initializing state.
		/// </summary>
		internal static void BeginComponentInit(object e)
		{
			((ISupportInitialize)e).BeginInit();
		}
		internal static object GetToolStripItems(object e)
		{
			return ((ToolStrip)e).Items;
		}
		/// <summary>
		/// Adds the whole array in order; a null array throws instead of adding nothing.
		/// </summary>
		internal static void AddToolStripItems(object e, object o)
		{
			((ToolStripItemCollection)e).AddRange((ToolStripItem[])o);
		}
		internal static void SetControlName(object e, object o)
		{
			((Control)e).Name = (string)o;
		}
		/// <summary>
		/// Looks up resources whose names start with q followed by a dot, such as q.Text, and
		/// assigns them to the matching properties of o.
		/// </summary>
		internal static void ApplyComponentResources(object e, object o, object q)
		{
			((ComponentResourceManager)e).ApplyResources(o, (string)q);
		}
		internal static void SetMenuItemCheckOnClick(object e, bool o)
		{
			((ToolStripMenuItem)e).CheckOnClick = o;
		}
		internal static void SetToolStripItemName(object e, object o)
		{
			((ToolStripItem)e).Name = (string)o;
		}
		/// <summary>
		/// Event helpers below only add handlers with +=; none removes one, so subscribing the same
		/// delegate twice makes it run twice per event.
		/// </summary>
		internal static void AddToolStripItemClick(object e, object o)
		{
			((ToolStripItem)e).Click += (EventHandler)o;
		}
		internal static void SetDialogRestoreDirectory(object e, bool o)
		{
			((FileDialog)e).RestoreDirectory = o;
		}
		internal static void SetWorkerReportsProgress(object e, bool o)
		{
			((BackgroundWorker)e).WorkerReportsProgress = o;
		}
		internal static void SetWorkerSupportsCancellation(object e, bool o)
		{
			((BackgroundWorker)e).WorkerSupportsCancellation = o;
		}
		internal static void AddWorkerDoWorkHandler(object e, object o)
		{
			((BackgroundWorker)e).DoWork += (DoWorkEventHandler)o;
		}
		internal static void AddWorkerProgressHandler(object e, object o)
		{
			((BackgroundWorker)e).ProgressChanged += (ProgressChangedEventHandler)o;
		}
		internal static void AddWorkerCompletedHandler(object e, object o)
		{
			((BackgroundWorker)e).RunWorkerCompleted += (RunWorkerCompletedEventHandler)o;
		}
		/// <summary>
		/// The timer is the WinForms UI-thread timer, and an interval of zero or less throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		internal static void SetTimerInterval(object e, int o)
		{
			((Timer)e).Interval = o;
		}
		internal static void AddTimerTickHandler(object e, object o)
		{
			((Timer)e).Tick += (EventHandler)o;
		}
		internal static Color GetTransparentColor()
		{
			return Color.Transparent;
		}
		internal static void SetControlBackColor(object e, Color o)
		{
			((Control)e).BackColor = o;
		}
		internal static void AddControlEnterHandler(object e, object o)
		{
			((Control)e).Enter += (EventHandler)o;
		}
		internal static void SetPictureBoxImage(object e, object o)
		{
			((PictureBox)e).Image = (Image)o;
		}
		internal static void SetPictureBoxTabStop(object e, bool o)
		{
			((PictureBox)e).TabStop = o;
		}
		internal static void AddControlLeaveHandler(object e, object o)
		{
			((Control)e).Leave += (EventHandler)o;
		}
		internal static void SetButtonUseVisualStyleBackColor(object e, bool o)
		{
			((ButtonBase)e).UseVisualStyleBackColor = o;
		}
		internal static void AddControlClickHandler(object e, object o)
		{
			((Control)e).Click += (EventHandler)o;
		}
		internal static void SetButtonImage(object e, object o)
		{
			((ButtonBase)e).Image = (Image)o;
		}
		internal static void SetControlContextMenuStrip(object e, object o)
		{
			((Control)e).ContextMenuStrip = (ContextMenuStrip)o;
		}
		internal static void SetLabelBorderStyle(object e, BorderStyle o)
		{
			((Label)e).BorderStyle = o;
		}
		internal static Color GetWhiteColor()
		{
			return Color.White;
		}
		internal static void SetPictureBoxBorderStyle(object e, BorderStyle o)
		{
			((PictureBox)e).BorderStyle = o;
		}
		internal static Color GetGrayColor()
		{
			return Color.Gray;
		}
		internal static Color GetYellowColor()
		{
			return Color.Yellow;
		}
		/// <summary>
		/// Builds an opaque color with alpha 255; each component must be 0..255, so 256 throws
		/// ArgumentException.
		/// </summary>
		internal static Color CreateColorFromArgb(int e, int o, int q)
		{
			return Color.FromArgb(e, o, q);
		}
		internal static void AddControlMouseDownHandler(object e, object o)
		{
			((Control)e).MouseDown += (MouseEventHandler)o;
		}
		internal static void AddControlMouseLeaveHandler(object e, object o)
		{
			((Control)e).MouseLeave += (EventHandler)o;
		}
		internal static void AddControlMouseMoveHandler(object e, object o)
		{
			((Control)e).MouseMove += (MouseEventHandler)o;
		}
		internal static void AddControlMouseUpHandler(object e, object o)
		{
			((Control)e).MouseUp += (MouseEventHandler)o;
		}
		internal static Color GetBlackColor()
		{
			return Color.Black;
		}
		internal static void SetPlayerMute(object e, bool o)
		{
			((XDVSMediaPlayer)e).Mute = o;
		}
		internal static void SetPlayerProcessingMode(object e, DVSMediaWrapper.EProcessingMode o)
		{
			((XDVSMediaPlayer)e).ProcessingMode = o;
		}
		internal static void SetPlayerScreenMode(object e, DVSMediaWrapper.EScreenMode o)
		{
			((XDVSMediaPlayer)e).ScreenMode = o;
		}
		internal static void SetPlayerSeekMode(object e, DVSMediaWrapper.ESeekMode o)
		{
			((XDVSMediaPlayer)e).SeekMode = o;
		}
		/// <summary>
		/// Subscribes to the same DragDrop event as AddControlDropHandler, so using both with one
		/// handler makes it run twice per drop; the event fires only when AllowDrop is true.
		/// </summary>
		internal static void AddControlDragDropHandler(object e, object o)
		{
			((Control)e).DragDrop += (DragEventHandler)o;
		}
		internal static void AddLinkLabelClickedHandler(object e, object o)
		{
			((LinkLabel)e).LinkClicked += (LinkLabelLinkClickedEventHandler)o;
		}
		internal static void SetControlAllowDrop(object e, bool o)
		{
			((Control)e).AllowDrop = o;
		}
		internal static void SetContainerAutoScaleMode(object e, AutoScaleMode o)
		{
			((ContainerControl)e).AutoScaleMode = o;
		}
		internal static object GetChildControls(object e)
		{
			return ((Control)e).Controls;
		}
		/// <summary>
		/// Adding a control that already has a parent moves it from its old collection into this
		/// one.
		/// </summary>
		internal static void AddChildControl(object e, object o)
		{
			((Control.ControlCollection)e).Add((Control)o);
		}
		/// <summary>
		/// KeyPreview true lets the form's key handlers run before those of the focused child
		/// control.
		/// </summary>
		internal static void SetFormKeyPreview(object e, bool o)
		{
			((Form)e).KeyPreview = o;
		}
		/// <summary>
		/// Sets the same Name property as SetControlName, but through a Control cast, so it works
		/// on any control, not only forms.
		/// </summary>
		internal static void SetFormName(object e, object o)
		{
			((Control)e).Name = (string)o;
		}
		internal static void AddFormClosingHandler(object e, object o)
		{
			((Form)e).FormClosing += (FormClosingEventHandler)o;
		}
		internal static void AddFormClosedHandler(object e, object o)
		{
			((Form)e).FormClosed += (FormClosedEventHandler)o;
		}
		internal static void AddFormLoadHandler(object e, object o)
		{
			((Form)e).Load += (EventHandler)o;
		}
		/// <summary>
		/// Shown fires once, the first time the form is displayed, which comes after Load.
		/// </summary>
		internal static void AddFormShownHandler(object e, object o)
		{
			((Form)e).Shown += (EventHandler)o;
		}
		internal static void AddControlDropHandler(object e, object o)
		{
			((Control)e).DragDrop += (DragEventHandler)o;
		}
		internal static void AddControlDragEnterHandler(object e, object o)
		{
			((Control)e).DragEnter += (DragEventHandler)o;
		}
		/// <summary>
		/// HelpRequested is raised when F1 is pressed while the control has focus.
		/// </summary>
		internal static void AddControlHelpRequestedHandler(object e, object o)
		{
			((Control)e).HelpRequested += (HelpEventHandler)o;
		}
	}
}
