// Stand-in for the framework's encoding preset: numbered integer settings.
namespace DVDVideoSoft.Presets
{
	public class Preset
	{
		private readonly int[] values = new int[9];

		public void SetValue(int index, int value)
		{
			values[index] = value;
		}
	}
}
