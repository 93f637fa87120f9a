/*
 * Shows a tool window with a fixed border, so the user cannot resize it. A single label fills the
 * client area and lists one shortcut per line, with the keys, a tab, then the action.
 */
using System.Drawing;
using System.Windows.Forms;

namespace FreeVideoDub
{
	/// <summary>
	/// Lists the keys that Main.HandleKeyShortcuts handles.
	/// </summary>
	public class ShortcutsForm : Form
	{
		public ShortcutsForm()
		{
			Text = DVDVideoSoft.Resources.StringResources.SeeShortcuts;
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			// Nothing scrolls, so lines that do not fit in 330 by 250, less the label's 8 pixel
			// padding, are cut off.
			ClientSize = new Size(330, 250);
			Controls.Add(new Label
			{
				Dock = DockStyle.Fill,
				Padding = new Padding(8),
				Text = "Space, Ctrl+Space\tPlay / pause\n" +
					"Shift+Space\tPlay selection / pause\n" +
					"Ctrl+Left, Ctrl+Right\tPrevious / next frame\n" +
					"Alt+Left, Alt+Right\tJump back / forward\n" +
					"Page Up, Page Down\tPage back / forward\n" +
					"Home, End\tGo to begin / end\n" +
					"M, N\tSelection start / end\n" +
					"Shift+M, Shift+N\tGo to selection start / end\n" +
					"Delete, X\tDelete selection\n" +
					"A, S\tPrevious / next scene"
			});
		}
	}
}
