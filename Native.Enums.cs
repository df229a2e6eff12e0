namespace App
{
	internal static partial class Native
	{
		/// <summary>
		/// Render layout passed to OutputHandlerCreate as its flags; stored under the same
		/// registry value as EncoderMode.
		/// </summary>
		public enum PageLayout
		{
			None = 0,
			Layout1 = 1,
			Layout2 = 2,
			Layout3 = 3
		}

		/// <summary>
		/// Render quality passed to OutputHandlerCreate; stored under the same registry value as
		/// QualityMode.
		/// </summary>
		public enum PaperSize
		{
			None = 0,
			Low = 2000,
			Medium = 5000,
			High = 10000
		}

		public enum EncoderMode
		{
			None = 0,
			Layout1 = 1,
			Layout2 = 2,
			Layout3 = 3
		}

		public enum QualityMode
		{
			None = 0,
			Low = 2000,
			Medium = 5000,
			High = 10000
		}
	}
}
