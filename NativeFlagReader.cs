namespace App
{
	/// <summary>
	/// The constant table under the name Native.cs reads it by (slots 0-428, and the flag slots
	/// that continue MainForm.FlagStore's).
	/// </summary>
	internal static class NativeFlagReader
	{
		public static int ReadInt32(int offset)
		{
			return ConstantTable.GetInt(offset);
		}
	}
}
