/*
 * Stores one string in an object-typed field, exposed through get and set methods, after the
 * constructor runs a static initialization call.
 */
#pragma warning disable 1591
using System.Runtime.CompilerServices;

namespace FreeVideoDub.Other
{
	internal partial class TextHolder
	{
		private object text;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TextHolder()
		{
			InitializeRuntime();
			agA55DH2lvn64pCCrX(this);
			// Starts as an empty string, so GetText returns a non-null value until SetText is
			// called.
			this.text = "";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public string GetText()
		{
			// Only strings are assigned to this field, so the cast cannot fail.
			return (string)this.text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetText(string value)
		{
			this.text = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			qmI8Y4uvgGpHV94KJr.iFZw2Doh9Oje30KLGC.YjsjIy6zO2r96();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsRuntimeEnabled()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsRuntimeDisabled()
		{
			return false;
		}
	}
}
