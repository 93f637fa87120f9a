/*
 * Static helpers cast untyped arguments to Control or ISupportInitialize, then attach key-up or
 * resize handlers or finish layout and initialization; an argument of the wrong type throws
 * InvalidCastException. A nested adjuster saves the starting positions of two labels in Init and
 * moves them sideways when the form's horizontal DPI is above 96.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DVDVideoSoft.AppFx;
using DVDVideoSoft.DialogForms;
using DVDVideoSoft.Controls;
using DVDVideoSoft.Utils;

namespace FreeVideoDub
{
	public partial class Main : DvsMain
	{
		internal static void AddKeyUpHandler(object control, object handler)
		{
			((Control)control).KeyUp += (KeyEventHandler)handler;
		}

		internal static void AddResizeHandler(object control, object handler)
		{
			((Control)control).Resize += (EventHandler)handler;
		}

		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		internal static void EndControlInit(object component)
		{
			((ISupportInitialize)component).EndInit();
		}

		internal static void ResumeLayoutWithFlag(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		internal static void PerformControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		class DpiLayoutAdjuster : LayoutAdjusterBase
		{
			private Main frm;

			public override void Init(Form form)
			{
				base.Init(form);

				// Init expects a Main form, because the label lookups below go through frm.
				frm = this.form as Main;

				initialLocations[frm.cursorPositionLabel.Name] = frm.cursorPositionLabel.Location;
				initialLocations[frm.endSelectionLabel.Name] = frm.endSelectionLabel.Location;
			}

			public override void AdjustOnDpiChange()
			{
				// Offsets start from the saved X, not the current one, so repeated calls don't add
				// up; a saved X of 300 puts the end label at 312 and the cursor label at 258. At
				// 96 or below the labels are left where they are.
				if (frm.dpiX > 96)
				{
					frm.endSelectionLabel.Left = initialLocations[frm.endSelectionLabel.Name].X + 12;
					frm.cursorPositionLabel.Left = initialLocations[frm.cursorPositionLabel.Name].X - 42;
				}
			}
		}
	}
}
