// Stand-in for the framework's layout adjuster base: keeps the form and the controls' first
// locations for a subclass that moves controls when the DPI changes.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DVDVideoSoft.Controls
{
	public abstract class LayoutAdjusterBase
	{
		protected Form form;
		protected Dictionary<string, Point> initialLocations = new Dictionary<string, Point>();

		public bool Initialized { get; private set; }

		public virtual void Init(Form form)
		{
			this.form = form;
			Initialized = true;
		}

		public abstract void AdjustOnDpiChange();
	}
}
