/*
 * Supplies the program's named bitmaps and its form icon. Every bitmap property goes through
 * Blank, so each read builds its own 16 by 16 bitmap with nothing drawn on it. FormIcon turns one
 * such bitmap into an icon.
 */
using System.Drawing;

namespace FreeVideoDub.Properties
{
	/// <summary>
	/// The program's pictures are missing art: each is a blank placeholder.
	/// </summary>
	internal static class Resources
	{
		/// <summary>
		/// Nothing is cached: each get returns a new Bitmap, so two reads of the same property give
		/// two distinct objects, and each caller holds its own.
		/// </summary>
		private static Bitmap Blank
		{
			get { return new Bitmap(16, 16); }
		}

		internal static Bitmap trim { get { return Blank; } }
		internal static Bitmap trim_left { get { return Blank; } }
		internal static Bitmap trim_right { get { return Blank; } }
		internal static Bitmap prev_scene { get { return Blank; } }
		internal static Bitmap next_scene { get { return Blank; } }
		internal static Bitmap sensitivity { get { return Blank; } }
		internal static Bitmap help { get { return Blank; } }
		internal static Bitmap undo { get { return Blank; } }
		internal static Bitmap redo { get { return Blank; } }
		internal static Bitmap delete { get { return Blank; } }
		internal static Bitmap start_selection { get { return Blank; } }
		internal static Bitmap end_selection { get { return Blank; } }
		internal static Bitmap clear_selection { get { return Blank; } }
		internal static Bitmap play_selection { get { return Blank; } }
		internal static Bitmap play { get { return Blank; } }
		internal static Bitmap stop { get { return Blank; } }
		internal static Bitmap prev_frame { get { return Blank; } }
		internal static Bitmap next_frame { get { return Blank; } }
		internal static Bitmap home { get { return Blank; } }
		internal static Bitmap end { get { return Blank; } }

		internal static Icon FormIcon
		{
			// Each read makes a new native icon handle with GetHicon from a fresh blank bitmap,
			// and wraps that handle in an Icon.
			get { return Icon.FromHandle(Blank.GetHicon()); }
		}
	}
}
