namespace App
{
	/// <summary>
	/// The constant table under another name: its offsets continue ConstantTable's sequence.
	/// </summary>
	internal static class Constants
	{
		public static int GetValue(int offset)
		{
			return ConstantTable.GetInt(offset);
		}

		public static double GetDouble(int offset)
		{
			return ConstantTable.GetDouble(offset);
		}
	}
}
