/*
 * Holds a string that starts empty and is read or replaced through Text; construction first runs
 * the static Initialize step and an instance call.
 */
using System.Runtime.CompilerServices;

namespace Workflow
{
	internal partial class TextBuffer
	{
		private string text;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TextBuffer()
		{
			TextBuffer.Initialize();
			this.G2xFwctFb8vICxiiyL();
			// Assigned last, so Text returns an empty string, not null, after construction.
			this.text = "";
		}

		public string Text
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.text;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.text = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
			DRCduIqbkRMecrAi2V.AppLifetime.p2CJriszE4WKx();
		}
	}
}
