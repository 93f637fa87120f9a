/*
 * Holds two integers, both zero after construction, through plain get and set pairs that neither
 * validate values nor link the two fields.
 */
namespace VideoDub.Host
{
	internal class StartupState
	{
		private int firstValue;

		private int secondValue;

		public StartupState()
		{
			this.firstValue = 0;
			this.secondValue = 0;
		}

		public int GetFirstValue()
		{
			return this.firstValue;
		}

		public void SetFirstValue(int e)
		{
			this.firstValue = e;
		}

		public int GetSecondValue()
		{
			return this.secondValue;
		}

		public void SetSecondValue(int e)
		{
			this.secondValue = e;
		}
	}
}
